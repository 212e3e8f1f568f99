/*
 * Builds a quality PDF document from a QualityPdfDocumentBisonContract: QCID becomes DocumentNo,
 * AID and BEN become ArticleId and ArticleDescription, and the int CDAT is converted with
 * ConvertBisonDateToDateTime into ShipmentDate.
 */
using System;
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Documents
{
    public class QualityPdfDocumentContract
    {
        public QualityPdfDocumentContract(QualityPdfDocumentBisonContract bisonContract)
        {
            DocumentNo = bisonContract.QCID;
            ShipmentDate = bisonContract.CDAT.ConvertBisonDateToDateTime();
            ArticleId = bisonContract.AID;
            ArticleDescription = bisonContract.BEN;
        }

        public string ArticleDescription { get; set; }
        public string ArticleId { get; set; }

        /// <summary>
        /// The default false throws; pass true in tests to get an empty instance.
        /// </summary>
        public QualityPdfDocumentContract(bool isUsedOnlyForTesting = false)
        {
            if( !isUsedOnlyForTesting ) throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
        }

        public string DocumentNo { get; set; }
        public DateTime ShipmentDate { get; set; }
    }
}
