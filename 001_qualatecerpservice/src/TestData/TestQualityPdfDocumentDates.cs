using QualaTec.Erp.Service.BisonContracts.Fetch.Documents;
using System.Collections.Generic;

namespace QualaTec.Erp.Service.TestData
{
    public class TestQualityPdfDocumentDates
    {
        public static QualityPdfDocumentDateContract OctoberFirst = new QualityPdfDocumentDateContract(true)
        {
            Date = TestQualityPdfDocuments.WirahillOctoberFirst.ShipmentDate
        };
        public static QualityPdfDocumentDateContract OctoberSecond = new QualityPdfDocumentDateContract(true)
        {
            Date = TestQualityPdfDocuments.WirahillOctoberSecond.ShipmentDate
        };

        public static List<QualityPdfDocumentDateContract> GetAll()
        {
            return new List<QualityPdfDocumentDateContract>()
            {
                OctoberFirst,
                OctoberSecond
            };
        }
    }
}
