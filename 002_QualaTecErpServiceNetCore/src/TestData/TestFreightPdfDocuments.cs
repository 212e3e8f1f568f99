using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch.Documents;

namespace QualaTec.Erp.Service.TestData
{
    public class TestFreightPdfDocuments
    {
        public static List<FreightPdfDocumentContract> GetAll()
        {
            return new List<FreightPdfDocumentContract>
            {
                WirahillOctoberFirst,
                WirahillOctoberSecond
            };
        }

        public static FreightPdfDocumentContract WirahillOctoberFirst = new FreightPdfDocumentContract(true)
        {
            ShipmentDate = TestFreightDocuments.WirahillOctoberFirst.RequestedShipmentDate,
            DocumentNo = TestFreightDocuments.WirahillOctoberFirst.FreightDocumentNumber,
            ShipToName = TestFreightDocuments.WirahillOctoberFirst.ShipToName
        };

        public static FreightPdfDocumentContract WirahillOctoberSecond = new FreightPdfDocumentContract(true)
        {
            ShipmentDate = TestFreightDocuments.WirahillOctoberSecond.RequestedShipmentDate,
            DocumentNo = TestFreightDocuments.WirahillOctoberSecond.FreightDocumentNumber,
            ShipToName = TestFreightDocuments.WirahillOctoberSecond.ShipToName
        };
    }
}
