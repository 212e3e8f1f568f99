/*
 * Converts a Bison direct-delivery CC record, made of a header plus article rows, into a contract
 * with a Header object and a list of Row objects. The constructor copies the header fields first
 * and then walks ROWS in order, producing one Row per Bison row, so Rows keeps the Bison order and
 * count.
 */
using System;
using System.Collections.Generic;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public class DirectDeliveryCCInformationBisonContract
    {
        /// <summary>
        /// ROWS starts as an empty list, so a record that never sets it maps to a contract with an
        /// empty Rows list.
        /// </summary>
        public DirectDeliveryCCInformationBisonContract()
        {
            ROWS = new List<DirectDeliveryCCInformationRowBisonContract>();
        }

        public string LNR { get; set; }

        public string VGN { get; set; }

        public int DAT { get; set; }

        public int ANT_HP { get; set; }

        public int ANT_FL { get; set; }

        public List<DirectDeliveryCCInformationRowBisonContract> ROWS { get; set; }
    }

    public class DirectDeliveryCCInformationRowBisonContract
    {
        public string ROWID { get; set; }

        public string AID { get; set; }

        public int KVA { get; set; }

        public string ENHO { get; set; }

        public string ENH_BEN { get; set; }

        public string BEN { get; set; }

        public int EIDS { get; set; }
    }

    public class DirectDeliveryCCInformationContract
    {
        /// <summary>
        /// ROWS must not be null, because foreach over a null list throws NullReferenceException; a
        /// Bison record with three rows yields a Rows.Count of three.
        /// </summary>
        public DirectDeliveryCCInformationContract(DirectDeliveryCCInformationBisonContract bisonContract)
        {
            HeaderInfo = new Header();

            Rows = new List<Row>();

            // Header values are set before the row loop, so HeaderInfo is filled even when ROWS is
            // empty.
            HeaderInfo.CCID = bisonContract.VGN;
            HeaderInfo.VendorId = bisonContract.LNR;
            HeaderInfo.Shelves = bisonContract.ANT_HP;
            HeaderInfo.Extenders = bisonContract.ANT_FL;

            foreach (DirectDeliveryCCInformationRowBisonContract row in bisonContract.ROWS)
            {
                Row newRow = new Row();

                newRow.RowId = row.ROWID;
                newRow.ArticleId = row.AID;
                newRow.ArticleDescription = row.BEN;
                newRow.Quantity = row.KVA;
                newRow.PackTypeShort = row.ENHO;
                newRow.PackType = row.ENH_BEN;
                newRow.BatchNumber = row.EIDS;

                Rows.Add(newRow);
            }
        }

        /// <summary>
        /// The test path throws unless true is passed, and it leaves HeaderInfo and Rows null, so
        /// tests must create them before use.
        /// </summary>
        public DirectDeliveryCCInformationContract(bool isUsedOnlyForTesting = false) { if (!isUsedOnlyForTesting) { throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!"); } }

        /// <summary>
        /// Header information
        /// </summary>
        public Header HeaderInfo { get; set; }

        /// <summary>
        /// Rows/Articles
        /// </summary>
        public List<Row> Rows { get; set; }

        public class Header
        {
            public string VendorId { get; set; }

            public string CCID { get; set; }

            public int Extenders { get; set; }

            public int Shelves { get; set; }
        }

        public class Row
        {
            public string RowId { get; set; }

            public string PackType { get; set; }

            public string PackTypeShort { get; set; }

            public string ArticleDescription { get; set; }

            public int BatchNumber { get; set; }

            public string ArticleId { get; set; }

            public int Quantity { get; set; }
        }
    }
}
