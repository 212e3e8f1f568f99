/*
 * Maps a raw quality record to a document number and a date, with the integer CDAT converted by
 * BisonConvertHelper.
 */
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Documents
{
    public class QualityPdfDocumentContract
    {
        public QualityPdfDocumentContract(QualityPdfDocumentBisonContract bisonContract)
        {
            DocumentNo = bisonContract.QCID;
            // The converted CDAT goes into a property named ShipmentDate, matching the freight
            // contract's shape.
            ShipmentDate = Helpers.BisonConvertHelper.ConvertBisonDateToDateTime(bisonContract.CDAT);
        }
        /// <summary>
        /// Throws unless passed true; tests get null DocumentNo and a default date.
        /// </summary>
        public QualityPdfDocumentContract(bool isUsedOnlyForTesting = false)
        {
            if (!isUsedOnlyForTesting)
            {
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
            }
        }

        public string DocumentNo { get; set; }
        public DateTime ShipmentDate { get; set; }
    }
}
