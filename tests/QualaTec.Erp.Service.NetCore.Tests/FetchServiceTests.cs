using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BisonServer;
using QualaTec.Erp.Service._NetCore;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.BisonContracts.Fetch.Label;
using QualaTec.Erp.Service.BisonContracts.Types;
using QualaTec.Erp.Service.Data;
using QualaTec.Erp.Service.FetchServices;
using QualaTec.Erp.Service.FetchServices.Filters;
using Xunit;

namespace QualaTec.Erp.Service.NetCore.Tests
{
    public class FetchServiceTests
    {
        /// <summary>
        /// Records are keyed by service name, and "WEB3310/getbar" is keyed by service and method.
        /// WEB3601 holds a single object rather than an array. Dates are stored as yyyyMMdd
        /// numbers, and the asserts expect a 0 date to read as null.
        /// </summary>
        private const string Data = @"{
  ""WEB3100"": [ { ""LNR"": ""100"", ""NAMN"": ""Ann"", ""ORG"": ""5566778899"" }, { ""LNR"": ""200"", ""NAMN"": ""Bo"" },
               { ""LNR"": ""300"", ""NAMN"": ""Cy"" }, { ""LNR"": ""400"", ""NAMN"": ""Di"" } ],
  ""WEB3601"": { ""CODE"": ""R1"", ""TEXT"": ""Skadad"" },
  ""WEB3110"": [ { ""SLT_LNR"": ""100"", ""LNR"": ""200"", ""NAMN"": ""Bo"" }, { ""SLT_LNR"": ""300"", ""LNR"": ""400"" } ],
  ""WEB3300"": [ { ""EID"": 1, ""ETY"": 4, ""LNR"": ""100"", ""SHIPDATE"": 20240502, ""LBLT"": 7, ""LBDT"": 2, ""OUR"": 2, ""GET1"": false, ""GET2"": false },
               { ""EID"": 2, ""ETY"": 1, ""LNR"": ""100"", ""SHIPDATE"": 20240503, ""LBLT"": 12, ""LBDT"": 1, ""OUR"": 1, ""GET1"": false, ""GET2"": false } ],
  ""WEB3710"": [ { ""RRN"": 1, ""ANTK"": 4.5, ""KOSL"": ""EUR"", ""GMA"": ""Potatis"", ""PLN"": ""F1"", ""LNR"": ""100"" }, { ""RRN"": 2, ""PLN"": ""F2"", ""LNR"": ""100"" } ],
  ""WEB3700"": [ { ""PLN"": ""F1"", ""LNR"": ""100"", ""FILE"": ""JVBERi0xLjQ="" } ],
  ""WEBXXXX"": [ { ""PLN"": ""B1"", ""FRNR"": ""F1"", ""LNR"": ""100"" }, { ""PLN"": ""B2"", ""FRNR"": ""F1"", ""LNR"": ""200"" } ],
  ""WEB3800"": [ { ""QCID"": ""Q1"", ""CDAT"": 20240502, ""LNR"": ""100"", ""DAT"": 20240502, ""FILE"": ""JVBERi0xLjU="" },
               { ""QCID"": ""Q2"", ""CDAT"": 20240503, ""LNR"": ""100"", ""DAT"": 20240503 } ],
  ""WEB3310/getbar"": [ { ""BAR"": ""B1"", ""AID"": ""A1"", ""APP"": 40, ""PACKD"": 20240501, ""USED"": 0, ""SSCC"": ""S1"" } ],
  ""WEB3311"": [ { ""SSCC"": ""S1"", ""STA"": 1, ""PDAT"": 20240501, ""LDAT"": 0, ""LNR"": ""100"" }, { ""SSCC"": ""S2"", ""STA"": 2, ""LNR"": ""100"" } ],
  ""WEB2000"": [ { ""ANR"": 11, ""POS"": 1, ""AID"": ""A1"", ""KV1"": 2, ""DAT2"": 20240502, ""OLTI"": 20240503, ""LNR"": ""100"" }, { ""ANR"": 12, ""LNR"": ""200"" } ],
  ""WEB3500"": [ { ""ANR"": ""D1"", ""POS"": 1, ""OLTI"": 20240502, ""DATE"": 20240501, ""KVA1"": 7, ""KVA2"": 6, ""PEK"": 10, ""LNR"": ""100"" } ],
  ""WEB5510"": [ { ""KNR"": ""K1"", ""KVA"": 2.5, ""KVA_AVR"": 3, ""ANKT"": ""073000"", ""DAT"": 20240502, ""SPED"": ""D1"" },
               { ""KNR"": ""K2"", ""ANKT"": ""090000"", ""DAT"": 20240503, ""SPED"": ""D1"" } ]
}";

        [Fact]
        public void ReadsAcrossFamiliesWithFiltersAndMappedValues()
        {
            using var stand = BisonStandIn.StartOnFreePort(Data);
            var fetch = new BisonFetchService(new BisonRequestService(new NetCoreConfigJsonConverter()), stand.Url);

            // The expected "300 200" comes from sorting by NAMN descending, which gives 400, 300,
            // 200, 100; the page then skips one and takes two. COUNT stays 4 because it counts all
            // the matches before paging.
            var vendors = fetch.GetVendors(filter: new BisonListFilter("NAMN", SortTypes.Desc, 1, 2));
            Assert.Equal((4, 2, "300 200"), (vendors.COUNT, vendors.NbrOfRows, string.Join(" ", vendors.data.Select(x => x.Id))));
            var vendor = fetch.GetVendor("100");
            // ORG 5566778899 is expected back with a dash after its sixth digit.
            Assert.Equal(("Ann", "556677-8899", 1), (vendor.data.Name, vendor.data.OrganisationNumber, vendor.NbrOfRows));
            // WEB3110 records carry an SLT_LNR field, so the SLT_LNR filter matches that field
            // directly. Only the first record has 100 there.
            var link = fetch.GetVendorToVendorConnections("100").data.Single();
            Assert.Equal(("100", "200", "Bo"), (link.SourceVendorId, link.VendorId, link.VendorName));
            var reasons = fetch.GetReturnReasons();
            Assert.Equal(("Skadad", 1), (reasons.data.Single().Description, reasons.NbrOfRows));
            // A start of 1 skips the only return reason, and the assert expects an empty list
            // rather than a null.
            Assert.Empty(fetch.GetReturnReasons(new BisonListFilter("CODE", SortTypes.Asc, 1, 1)).data);

            // The assert expects only EID 1, whose ETY is 4, to pass the in-house filter.
            var label = fetch.GetLabelOrders(null, new LabelOrderFilter { LabelOrderType = LabelOrderType.InHouse }).data.Single();
            // LBLT 7 is expected as the two-digit layout "07", and SHIPDATE 20240502 as 2 May
            // 2024.
            Assert.Equal((1, LabelDateType.BestBefore, OrderOriginType.WebOrder, "07", new DateTime(2024, 5, 2)),
                (label.Id, label.LabelDateType, label.OrderOriginType, label.LabelTypeLayout, label.ShipmentDate));

            // Of vendor 100's two lines, only RRN 1 has PLN F1. Its ANTK, KOSL and GMA fill the
            // quantity, parcel type and description.
            var line = fetch.GetFreightDocumentLines(null, new FreightDocumentLineFilter { VendorId = "100", FreightDocumentNumber = "F1" }).data.Single();
            Assert.Equal((1, 4.5m, "EUR", "Potatis"), (line.LineNo, line.OrderQuantity, line.TypeofParcel, line.Description));
            // getpdf sends the matching FILE field decoded from base64 as raw bytes, and the test
            // compares those bytes as ASCII text.
            Assert.Equal("%PDF-1.4", Encoding.ASCII.GetString(fetch.GetFreightPdfBytes("100", "F1").data.Bytes));
            // Only Q2 is dated 20240503. Q1, which is the one with a FILE, is fetched by number
            // below instead.
            var quality = fetch.GetQualityPdfDocuments(null, new QualityPdfDocumentFilter { VendorId = "100", Date = new DateTime(2024, 5, 3) }).data.Single();
            Assert.Equal(("Q2", new DateTime(2024, 5, 3)), (quality.DocumentNo, quality.ShipmentDate));
            Assert.Equal("%PDF-1.5", Encoding.ASCII.GetString(fetch.GetQualityPdfBytes("100", "Q1").data.Bytes));

            // Reads the WEB3310/getbar record: APP 40 becomes the quantity, PACKD 20240501 the
            // pack date, and USED 0 a null expiration date.
            var pallet = fetch.GetPalletInformation("B1").data;
            Assert.Equal(("S1", 40, new DateTime(2024, 5, 1), (DateTime?)null), (pallet.SSCC, pallet.Quantity, pallet.PackDate.Value, pallet.ExpirationDate));
            // Only S1 has STA 1, which the assert expects to mean Storage; its LDAT of 0 gives a
            // null delivery date.
            var produced = fetch.GetProducedPallets("100", null, new ProducePalletFilter { Status = ProducePalletFilterStatus.Storage }).data.Single();
            Assert.Equal(("S1", ProducePalletStatus.Storage, new DateTime(2024, 5, 1), (DateTime?)null), (produced.SSCC, produced.Status, produced.ProductionDate.Value, produced.DeliveryDate));

            var order = fetch.GetPurchaseOrders(null, new PurchaseOrderFilter { VendorId = "100" }).data.Single();
            // OLTI 20240503 is expected as the expected receipt date and DAT2 20240502 as the
            // requested one.
            Assert.Equal((11, 2m, new DateTime(2024, 5, 3), new DateTime(2024, 5, 2)), (order.OrderId, order.OrderQuantity, order.ExpectedReceiptDate, order.RequestedReceiptDate));
            // Two records have FRNR F1, but only B1 also has LNR 100.
            Assert.Equal("B1", fetch.GetFreightDocumentsBelongingDocNumber(null, new FreightDocumentBelongingDocNumberFilter { BelongToFreightHeaderNo = "F1", VendorId = "100" }).data.Single().FreightDocumentNumber);
            var delivery = fetch.GetCurrentDeliveries(null, new CurrentDeliveriesFilter { VendorId = "100" }).data.Single();
            // KVA1 7 is expected as the order quantity, KVA2 6 as the quantity, and DATE 20240501
            // as the release date.
            Assert.Equal(("D1", 7, 6, new DateTime(2024, 5, 1)), (delivery.DocumentNumber, delivery.OrderQuantity, delivery.Quantity, delivery.OrderReleasedDate));

            var planned = fetch.GetTransportPlaningOutList(new DateTime(2024, 5, 2), "D1").data.Single();
            // KVA 2.5 is kept exact, KVA_AVR 3 is the rounded figure, and ANKT "073000" reads as
            // 07:30:00.
            Assert.Equal(("K1", 2.5, 3, new TimeSpan(7, 30, 0)), (planned.CustomId, planned.ExactQuantity, planned.RoundedQuantity, planned.ArrivalTime));
        }

        [Fact]
        public void EmptyIdsAndErpErrorRepliesEndInExceptions()
        {
            // getpdf answers with the FILE of F8: {"success":false,"message":"Locked","data":[{"LNR":"1"}]}
            using var stand = BisonStandIn.StartOnFreePort(@"{ ""WEB3700"": [ { ""PLN"": ""F8"", ""FILE"": ""eyJzdWNjZXNzIjpmYWxzZSwibWVzc2FnZSI6IkxvY2tlZCIsImRhdGEiOlt7IkxOUiI6IjEifV19"" } ] }");
            var request = new BisonRequestService(new NetCoreConfigJsonConverter());
            var fetch = new BisonFetchService(request, stand.Url);

            // Empty and null ids are expected to end in ArgumentException.
            Assert.Throws<ArgumentException>(() => fetch.GetVendor(""));
            Assert.Throws<ArgumentException>(() => fetch.GetPalletInformation(null));
            Assert.Throws<ArgumentException>(() => fetch.GetFreightPdfBytes("100", ""));

            var single = Assert.Throws<BisonException>(() => fetch.GetFreightDocument("F1"));
            Assert.StartsWith("Unknown method 'get'", single.BisonMessage);
            var list = Assert.Throws<BisonException>(() => fetch.GetProducedPalletsDeleteReasons("100"));
            // The exception carries the request URL, which shows the method name that was sent.
            Assert.Contains("method=listbors", list.Url);
            // getpdf writes the FILE bytes unchanged, so GetData receives that stored JSON reply.
            // A reply with success false still throws, even though it also has data.
            var failedWithData = Assert.Throws<BisonException>(() => request.GetData<List<VendorBisonContract>>(stand.Url + "WS/WEB3700?method=getpdf&SLT_PLN=F8"));
            Assert.Equal("Locked", failedWithData.BisonMessage);
        }
    }
}
