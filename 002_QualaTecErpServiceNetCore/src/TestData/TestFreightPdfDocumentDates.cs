/*
 * Shipment-date fixtures, one for each PDF document fixture, each copying that document's
 * ShipmentDate, which in turn comes from the matching freight document's RequestedShipmentDate.
 * GetAll lists them in the same order as TestFreightPdfDocuments.GetAll.
 */
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch.Documents;

namespace QualaTec.Erp.Service.TestData
{
    public class TestFreightPdfDocumentDates
    {
        public static List<FreightPdfDocumentDateContract> GetAll()
        {
            return new List<FreightPdfDocumentDateContract>
            {
                OctoberFirst,
                OctoberSecond
            };
        }

        public static FreightPdfDocumentDateContract OctoberFirst = new FreightPdfDocumentDateContract(true)
        {
            Date = TestFreightPdfDocuments.SolriliaOctoberFirst.ShipmentDate
        };

        public static FreightPdfDocumentDateContract OctoberSecond = new FreightPdfDocumentDateContract(true)
        {
            Date = TestFreightPdfDocuments.SolriliaOctoberSecond.ShipmentDate
        };
    }
}
