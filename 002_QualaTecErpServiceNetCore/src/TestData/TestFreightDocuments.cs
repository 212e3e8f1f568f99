/*
 * Two freight document fixtures that share ship-to and sender details taken from the test vendors.
 * They differ only in document number, dispatcher name and requested shipment date. The line, PDF
 * document and order history fixtures read their FreightDocumentNumber, and the PDF fixtures also
 * read RequestedShipmentDate and ShipToName, so editing those values here changes what the other
 * fixtures point to. GetAll returns both in declaration order in a new list.
 */
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch.Freight;
using QualaTec.Erp.Service.TestData.BaseRegister;

namespace QualaTec.Erp.Service.TestData
{
    public class TestFreightDocuments
    {
        public static List<FreightDocumentContract> GetAll()
        {
            return new List<FreightDocumentContract>
            {
                SolriliaOctoberFirst,
                SolriliaOctoberSecond
            };
        }

        /// <summary>
        /// The ship-to street comes from the vendor's Address2 field, while the sender street comes
        /// from Address on the other vendor fixture.
        /// </summary>
        public static FreightDocumentContract SolriliaOctoberFirst = new FreightDocumentContract(true)
        {
            FreightDocumentNumber = "0000001354",
            SenderNo = TestVendors.TestVendorSolrilia.Id,
            ShipToName = TestVendors.TestVendorSolrilia.Name,
            ShipToAddress = TestVendors.TestVendorSolrilia.Address2,
            ShipToCity = TestVendors.TestVendorSolrilia.City,
            ShipToPostCode = TestVendors.TestVendorSolrilia.PostCode,
            Sender = TestVendors.TestVendorAlfredPedersen.Name,
            SenderAddress = TestVendors.TestVendorAlfredPedersen.Address,
            SenderCity = TestVendors.TestVendorAlfredPedersen.City,
            SenderPostCode = TestVendors.TestVendorAlfredPedersen.PostCode,
            DispatcherName = "AATESTUSR2",
            QtyEURPallets = 3,
            QtyGreyPlasticPallets = 4,
            QtyPalletsOnTruck = 5,
            RequestedShipmentDate = new System.DateTime(2021, 6, 20)
        };

        /// <summary>
        /// This document has the same content as the first except for the next document number,
        /// another dispatcher and a shipment date one day later, so tests can tell the two apart by
        /// any of those fields.
        /// </summary>
        public static FreightDocumentContract SolriliaOctoberSecond = new FreightDocumentContract(true)
        {
            FreightDocumentNumber = "0000001355",
            SenderNo = TestVendors.TestVendorSolrilia.Id,
            ShipToName = TestVendors.TestVendorSolrilia.Name,
            ShipToAddress = TestVendors.TestVendorSolrilia.Address2,
            ShipToCity = TestVendors.TestVendorSolrilia.City,
            ShipToPostCode = TestVendors.TestVendorSolrilia.PostCode,
            Sender = TestVendors.TestVendorAlfredPedersen.Name,
            SenderAddress = TestVendors.TestVendorAlfredPedersen.Address,
            SenderCity = TestVendors.TestVendorAlfredPedersen.City,
            SenderPostCode = TestVendors.TestVendorAlfredPedersen.PostCode,
            DispatcherName = "AATESTUSR1",
            QtyEURPallets = 3,
            QtyGreyPlasticPallets = 4,
            QtyPalletsOnTruck = 5,
            RequestedShipmentDate = new System.DateTime(2021, 6, 21)
        };
    }
}
