/*
 * Turns a raw CustomerOrderWithLinesBisonContract into a contract with readable names. Most fields
 * are copied as they are, while the order type string and the two integer dates go through
 * BisonConvertHelper. The nested LineContract does the same for a single LineBisonContract.
 * Neither constructor fills OrderLines, and Lines only receives the raw Rows object. The second
 * constructor throws unless it is given true explicitly.
 */
using System;
using System.Collections.Generic;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class CustomerOrderWithLinesContract
    {
        /// <summary>
        /// Reads bisonContract without a null check, so a null argument throws
        /// NullReferenceException at the first field read.
        /// </summary>
        public CustomerOrderWithLinesContract(CustomerOrderWithLinesBisonContract bisonContract)
        {
            OrderId = bisonContract.ANR;
            YourOrderNumber = bisonContract.EBNR;
            YourReference = bisonContract.EREF;
            Marking = bisonContract.GMA;
            // Converts the order type string into the BisonOrderType enum through the shared
            // helper.
            OrderType = Helpers.BisonConvertHelper.ConvertBisonStringToBisonOrderType(bisonContract.OTYP);
            DeliveryDate = Helpers.BisonConvertHelper.ConvertBisonDateToDateTime(bisonContract.BLTI);
            OrderDate = Helpers.BisonConvertHelper.ConvertBisonDateToDateTime(bisonContract.ODAT);
            CustomerId = bisonContract.KNR;
            StoreId = bisonContract.BID;
            EdiId = bisonContract.GID;
            StuckInErp = bisonContract.TRATT;
            // Copies the Rows reference unchanged, so Lines has the same runtime type the raw
            // contract had.
            Lines = bisonContract.Rows;
        }

        public bool StuckInErp { get; set; }

        public object Lines { get; set; }

        /// <summary>
        /// ONLY FOR TESTING PURPOSE!!!
        /// Throws exception if normally used.
        /// </summary>
        public CustomerOrderWithLinesContract(bool isUsedOnlyForTesting = false)
        {
            // A plain new CustomerOrderWithLinesContract() binds to this overload with false and
            // throws, so only an explicit true returns an empty instance.
            if (!isUsedOnlyForTesting)
            {
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
            }
        }

        public string OrderId { get; set; }
        public string EdiId { get; set; }
        public string YourOrderNumber { get; set; }
        public string YourReference { get; set; }
        public string Marking { get; set; }
        public BisonContracts.Post.BisonOrderType OrderType { get; set; }
        public DateTime DeliveryDate { get; set; }
        public DateTime OrderDate { get; set; }
        public string CustomerId { get; set; }
        public string StoreId { get; set; }

        /// <summary>
        /// Neither constructor sets this, so it stays null until a caller assigns a list.
        /// </summary>
        public List<LineContract> OrderLines { get; set; }
        public class LineContract
        {
            /// <summary>
            /// The mapping does not follow field order: APF becomes QuantityPerPackage, APL becomes
            /// QuantityPerShelf and APP becomes QuantityPerPallet. A null contract throws at the
            /// first read.
            /// </summary>
            public LineContract(CustomerOrderWithLinesBisonContract.LineBisonContract contract)
            {
                ArticleId = contract.AID;
                Description = contract.BEN;
                Quantity = contract.KVA;
                LineNumber = contract.POS;
                PurchasePrice = contract.NPR;
                QuantityPerPackage = contract.APF;
                QuantityPerShelf = contract.APL;
                QuantityPerPallet = contract.APP;
                Deleted = contract.DEL;
                RecordNumber = contract.RRN;
            }

            public int RecordNumber { get; set; }
            public bool Deleted { get; set; }
            public string ArticleId { get; set; }
            public string Description { get; set; }
            public decimal Quantity { get; set; }
            public int LineNumber { get; set; }
            public int QuantityPerPackage { get; set; }
            public int QuantityPerShelf { get; set; }
            public int QuantityPerPallet { get; set; }
            public decimal PurchasePrice { get; set; }

        }
    }
}
