using QualaTec.Erp.Service.BisonContracts.Fetch.Documents;
using System;
using System.Collections.Generic;

namespace QualaTec.Erp.Service.TestData
{
    public class TestQualityPdfDocuments
    {
        public static QualityPdfDocumentContract WirahillOctoberFirst = new QualityPdfDocumentContract(true)
        {
            ShipmentDate  = new DateTime(2018, 10, 1),
            DocumentNo = "1234567890"
        };
        public static QualityPdfDocumentContract WirahillOctoberSecond = new QualityPdfDocumentContract(true)
        {            
            ShipmentDate  = new DateTime(2018, 10, 2),
            DocumentNo = "1234567891"
        };

        public static List<QualityPdfDocumentContract> GetAll()
        {
            return new List<QualityPdfDocumentContract>()
            {
                WirahillOctoberFirst,
                WirahillOctoberSecond
            };
        }
    }
}
