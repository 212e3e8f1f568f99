/*
 * PDF document fixtures that mirror the two freight documents, copying each one's requested
 * shipment date, document number and ship-to name. Because the values are copied, changes to those
 * freight values carry over here. GetAll returns both in a new list.
 */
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
                SolriliaOctoberFirst,
                SolriliaOctoberSecond
            };
        }

        /// <summary>
        /// Reading TestFreightDocuments here runs that class's static initializer first, so the
        /// copied values are already set.
        /// </summary>
        public static FreightPdfDocumentContract SolriliaOctoberFirst = new FreightPdfDocumentContract(true)
        {
            ShipmentDate = TestFreightDocuments.SolriliaOctoberFirst.RequestedShipmentDate,
            DocumentNo = TestFreightDocuments.SolriliaOctoberFirst.FreightDocumentNumber,
            ShipToName = TestFreightDocuments.SolriliaOctoberFirst.ShipToName
        };

        public static FreightPdfDocumentContract SolriliaOctoberSecond = new FreightPdfDocumentContract(true)
        {
            ShipmentDate = TestFreightDocuments.SolriliaOctoberSecond.RequestedShipmentDate,
            DocumentNo = TestFreightDocuments.SolriliaOctoberSecond.FreightDocumentNumber,
            ShipToName = TestFreightDocuments.SolriliaOctoberSecond.ShipToName
        };
    }
}
