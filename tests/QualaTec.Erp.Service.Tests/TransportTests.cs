/*
 * Covers transport planning reads and transport postings against ErpStandIn. Outgoing planning
 * comes from WEB5510, incoming planning from WEB5500 and transport customers from WEB4110, each
 * filtered by date together with a dispatcher or vendor. Postings go to WEB8800/fromweb, to
 * WEB8900 create, update and delete, and to WEB8050 and WEB8060. Each sent record is read back
 * through Stand.Posted to check field names and formats, with dates as yyyyMMdd and times as
 * HHmmss strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QualaTec.Erp.Service.BisonContracts.Post;
using QualaTec.Erp.Service.BisonContracts.Post.Transport;
using QualaTec.Erp.Service.Data;
using Xunit;

namespace QualaTec.Erp.Service.Tests
{
    public class TransportTests
    {
        /// <summary>
        /// ANKT comes both as four digits ("0630") and as six ("071500", "061500"). The assertions
        /// expect six digits to parse as hours, minutes and seconds, and the four-digit value to
        /// give TimeSpan.Zero.
        /// </summary>
        private const string Data = """
        {
          "WEB5510": [ { "DAT": 20240110, "SPED": "D1", "KNR": "C1", "NAMN": "Shop", "KVA": 2.5, "KVA_AVR": 3, "DIS": "N", "ANKT": "0630", "ORT": "Lund" },
                       { "DAT": 20240110, "SPED": "D1", "KNR": "C2", "NAMN": "Mart", "ANKT": "071500" },
                       { "DAT": 20240111, "SPED": "D1", "KNR": "C3" }, { "DAT": 20240110, "SPED": "D2", "KNR": "C4" } ],
          "WEB5500": [ { "DAT": 20240110, "SPED": "D1", "LNR": "V1", "LNAM": "Farm", "KVA": 4.5, "KVA_AVR": 5, "ANKT": "061500", "LORT": "Ystad", "KNR": "C1", "KNAM": "Shop", "OTYP": "ET", "LST": "W1", "LST_BEN": "Store" },
                       { "DAT": 20240110, "SPED": "D2", "LNR": "V2" } ],
          "WEB4110": [ { "DAT": 20240110, "LNR": "V1", "OTYP": "ED", "KNR": "C1", "NAMN": "Shop", "KVA": 12, "ADID": "AD1" },
                       { "DAT": 20240110, "LNR": "V1", "OTYP": "ET", "KNR": "C2" }, { "DAT": 20240110, "LNR": "V2", "OTYP": "ED", "KNR": "C3" } ],
          "arrays": [ "WEB8800/fromweb" ]
        }
        """;

        [Fact]
        public void TransportPlanningCustomersAndBookings()
        {
            using var erp = new ErpStandIn(Data);
            var date = new DateTime(2024, 1, 10);

            // Date 10 January and dispatcher D1 keep C1 and C2. C3 falls on another day and C4
            // belongs to dispatcher D2.
            var outgoing = erp.Fetch.GetTransportPlaningOutList(date, "D1").data;
            Assert.Equal(new[] { "C1", "C2" }, outgoing.Select(x => x.CustomId));
            // KVA is the exact quantity, KVA_AVR the rounded one, DIS the district and ORT the
            // city.
            Assert.Equal(("Shop", 2.5, 3, "N", "Lund", TimeSpan.Zero, new TimeSpan(7, 15, 0)),
                (outgoing[0].CustomerName, outgoing[0].ExactQuantity, outgoing[0].RoundedQuantity, outgoing[0].District, outgoing[0].City, outgoing[0].ArrivalTime, outgoing[1].ArrivalTime));

            // Only the V1 row matches D1 on the 10th. LNR, LNAM and LORT fill the vendor fields,
            // KNR and KNAM the customer fields, and LST and LST_BEN the warehouse fields.
            var incoming = erp.Fetch.GetTransportPlaningInList(date, "D1").data.Single();
            Assert.Equal(("V1", "Farm", 4.5, 5, new TimeSpan(6, 15, 0), "Ystad", "C1", "Shop", "ET", "W1", "Store"),
                (incoming.VendorId, incoming.VendorName, incoming.ExactQuantity, incoming.RoundedQuantity, incoming.ArrivalTime, incoming.VendorCity,
                 incoming.CustomerId, incoming.CustomerName, incoming.OrderType, incoming.WarehouseId, incoming.WarehouseName));

            // DeliveryType.ED keeps only V1's ED row, whose KVA of 12 becomes TotalQuantity and
            // whose ADID becomes DeliveryId. DeliveryType.All adds the ET row for two rows in
            // total, while V2's row stays out.
            var customer = erp.Fetch.GetTransportCustomers(date, DeliveryType.ED, "V1").data.Single();
            Assert.Equal(("C1", "Shop", 12, "AD1"), (customer.Id, customer.Name, customer.TotalQuantity, customer.DeliveryId));
            Assert.Equal(2, erp.Fetch.GetTransportCustomers(date, DeliveryType.All, "V1").data.Count);

            var post = erp.Post;
            // In the fromweb record, QuantityPallets goes out as KVA and OrderQuantity as PPL.
            // ExternalDocumentNo becomes EBNR, ToDate becomes SHIPD 20240110, and a ToTime of
            // 14:05 becomes SHIPT 140500.
            Assert.True(post.InsertTransportOrder(new TransportOrderContract
            {
                CustomerId = "C1", VendorId = "V1", Article = "A1", QuantityPallets = 2, OrderQuantity = 80, ExternalDocumentNo = "X1",
                FromAddressCode = "F", ToAddressCode = "T", ToDate = date, ToTime = date.AddHours(14).AddMinutes(5), Description = "d", ArticleDescription = "Apple"
            }).Success);
            var order = erp.Stand.Posted("WEB8800", "fromweb").Single();
            Assert.Equal(("C1", "V1", "A1", "2", "80", "X1", "F", "T", "20240110", "140500", "d", "Apple"),
                ((string)order["KNR"], (string)order["LNR"], (string)order["AID"], (string)order["KVA"], (string)order["PPL"], (string)order["EBNR"], (string)order["FADID"],
                 (string)order["TADID"], (string)order["SHIPD"], (string)order["SHIPT"], (string)order["OTXT"], (string)order["ATXT"]));

            // The create record sends Quantity as PPL, the pickup fields as AAD1, AAD2 and AORT,
            // and the delivery fields as MAD1, MAD2 and MORT. A time of 8:00 is sent as 080000.
            post.PostNewTransportOrder(new TransportBookingCreateContract
            {
                Quantity = 3, CustomerId = "C1", ArticleId = "A1", ShipmentDate = date, Time = date.AddHours(8), PickupName = "Farm", PickupAddress = "Road 1",
                PickupCity = "Ystad", DeliveryName = "Shop", DeliveryAddress = "Street 2", DeliveryCity = "Lund"
            });
            var booking = erp.Stand.Posted("WEB8900", "create").Single();
            Assert.Equal(("C1", "20240110", "080000", "3", "A1", "Farm", "Road 1", "Ystad", "Shop", "Street 2", "Lund"),
                ((string)booking["KNR"], (string)booking["SHIPD"], (string)booking["SHIPT"], (string)booking["PPL"], (string)booking["AID"], (string)booking["AAD1"],
                 (string)booking["AAD2"], (string)booking["AORT"], (string)booking["MAD1"], (string)booking["MAD2"], (string)booking["MORT"]));

            // The update sends OrderId as ANR, OrderLine as POS and Quantity as KVA, and the
            // delete below is checked only on ANR.
            Assert.True(post.PostUpdateTransportOrder(new TransportBookingUpdateContract { OrderId = "T9", OrderLine = 2, ArticleId = "A1", Quantity = 4 }).Success);
            var update = erp.Stand.Posted("WEB8900", "update").Single();
            Assert.Equal(("T9", "2", "A1", "4"), ((string)update["ANR"], (string)update["POS"], (string)update["AID"], (string)update["KVA"]));
            Assert.True(post.PostDeleteTransportOrder(new TransportBookingDeleteContract { OrderId = "T9" }).Success);
            Assert.Equal("T9", (string)erp.Stand.Posted("WEB8900", "delete").Single()["ANR"]);

            // Each list entry is posted as its own WEB8050 update record in list order, with
            // CustomerReferenceNumber sent as EBNR.
            post.PostDispatcherManagementList(new List<DispatcherManagementPostContract>
            {
                new DispatcherManagementPostContract { DispatcherCode = "D1", ErpCustomerId = "C1", CustomerReferenceNumber = "R1", Date = date },
                new DispatcherManagementPostContract { DispatcherCode = "D2", ErpCustomerId = "C2", CustomerReferenceNumber = "R2", Date = date }
            });
            Assert.Equal(new[] { "D1|C1|R1|20240110", "D2|C2|R2|20240110" },
                erp.Stand.Posted("WEB8050", "update").Select(r => r["SPED"] + "|" + r["KNR"] + "|" + r["EBNR"] + "|" + r["DAT"]));

            // The vendor list goes to WEB8060 update, with RowNumber sent as POS, OrderId as ANR
            // and the date as yyyyMMdd.
            post.PostVendorDispatcherManagementList(new List<VendorDispatcherManagementPostContract>
            {
                new VendorDispatcherManagementPostContract { DispatcherCode = "D1", Date = date, VendorId = "V1", OrderId = "O1", RowNumber = 1, ArticleId = "A1", Quantity = 5 }
            });
            var vendorDispatch = erp.Stand.Posted("WEB8060", "update").Single();
            Assert.Equal(("D1", "20240110", "V1", "O1", "1", "A1", "5"),
                ((string)vendorDispatch["SPED"], (string)vendorDispatch["DAT"], (string)vendorDispatch["LNR"], (string)vendorDispatch["ANR"], (string)vendorDispatch["POS"], (string)vendorDispatch["AID"], (string)vendorDispatch["KVA"]));
        }
    }
}
