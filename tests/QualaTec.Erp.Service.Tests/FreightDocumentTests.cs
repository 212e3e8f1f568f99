using System;
using System.Linq;
using System.Text;
using QualaTec.Erp.Service.BisonContracts.Post.FreightDocument;
using QualaTec.Erp.Service.Data;
using QualaTec.Erp.Service.FetchServices.Filters;
using Xunit;

namespace QualaTec.Erp.Service.Tests
{
    public class FreightDocumentTests
    {
        private const string Data = """
        {
          "WEB7000": [ { "PLN": "F1", "FRNR": "R1", "SHIPD": 20240105, "LNR": "V1", "FRNAM": "Odlare", "FRADR": "Gård 1", "FRORT": "Byn", "FRPNR": "111",
                         "TONAM": "Lager", "TOADR": "Väg 2", "TOORT": "Stad", "TOPNR": "222", "ANTEUR": 2.5, "ANTGREY": 1, "ANTTRUCK": 4, "SHIPA": "DHL", "SPED": "Sped", "DEL": true, "GREF": "G1" },
                       { "PLN": "F2", "SHIPD": 20240106, "LNR": "V1" }, { "PLN": "F3", "SHIPD": 20240107, "LNR": "V2" } ],
          "WEB3700/get": [ { "PLN": "F1", "LNR": "V1", "TONAM": "Lager" }, { "PLN": "F2", "LNR": "V1", "TONAM": "Butik" } ],
          "WEBXXXX": [ { "PLN": "B1", "FRNR": "F1", "LNR": "V1" }, { "PLN": "B2", "FRNR": "F1", "LNR": "V2" }, { "PLN": "B3", "FRNR": "F2", "LNR": "V1" } ],
          "WEB3710": [ { "PLN": "F1", "LNR": "V1", "RRN": 1, "ANTK": 3.5, "KOSL": "EUR", "GMA": "Potatis" }, { "PLN": "F2", "LNR": "V1", "RRN": 1 } ],
          "WEB3330": [ { "PLN": "F1", "LNR": "V1" }, { "PLN": "F3", "LNR": "V2" } ],
          "WEB7010": [ { "FRNR": "S1", "SHIPD": 20240108, "TONAM": "Kund", "ANT_GP": 6, "FRTP": "SRS", "EBNR": "E1", "DEL": false, "KLNR": 42 } ],
          "WEB3700/listdat": [ { "SHIPD": 20240105, "LNR": "V1" }, { "SHIPD": 20240109, "LNR": "V2" } ],
          "WEB3700": [ { "PLN": "F1", "LNR": "V1", "SHIPD": 20240105, "TONAM": "Lager", "FILE": "JVBERi0xLjQ=" }, { "PLN": "F3", "LNR": "V2", "SHIPD": 20240107 } ]
        }
        """;

        [Fact]
        public void FreightDocumentsAreReadWithTheirFilters()
        {
            using var erp = new ErpStandIn(Data);
            var fetch = erp.Fetch;

            // All three headers fall in the date range. Sorted by PLN descending they are F3, F2,
            // F1, and paging from position 1 with 2 leaves F2 and F1.
            var docs = fetch.GetFreightDocuments(new BisonListFilter("PLN", SortTypes.Desc, 1, 2), new FreightDocumentFilter { FromDate = new DateTime(2024, 1, 1), ToDate = new DateTime(2024, 1, 31) });
            Assert.Equal(new[] { "F2", "F1" }, docs.data.Select(x => x.FreightDocumentNumber));
            var doc = docs.data[1];
            // FRNR becomes VoidPointerFreightDocumentNumber and SHIPD the requested date. The FR
            // fields fill the sender and the TO fields the ship-to party.
            Assert.Equal(("R1", new DateTime(2024, 1, 5), "Odlare", "Gård 1", "Byn", "111", "Lager", "Väg 2", "Stad", "222"),
                (doc.VoidPointerFreightDocumentNumber, doc.RequestedShipmentDate, doc.Sender, doc.SenderAddress, doc.SenderCity, doc.SenderPostCode, doc.ShipToName, doc.ShipToAddress, doc.ShipToCity, doc.ShipToPostCode));
            // The pallet counts ANTEUR, ANTGREY and ANTTRUCK are decimals. LNR is SenderNo, SHIPA
            // the shipping agent code, SPED the dispatcher and GREF the receiver's reference.
            Assert.Equal((2.5m, 1m, 4m, "V1", "DHL", "Sped", true, "G1"),
                (doc.QtyEURPallets, doc.QtyGreyPlasticPallets, doc.QtyPalletsOnTruck, doc.SenderNo, doc.ShippingAgentCode, doc.DispatcherName, doc.Deleted, doc.GoodsReceiversReference));

            // The single read takes its data from WEB3700/get, not from the WEB7000 list.
            Assert.Equal("Butik", fetch.GetFreightDocument("F2").data.ShipToName);
            // Both FRNR and LNR must match: B2 has another vendor and B3 another parent document.
            Assert.Equal("B1", fetch.GetFreightDocumentsBelongingDocNumber(null, new FreightDocumentBelongingDocNumberFilter { BelongToFreightHeaderNo = "F1", VendorId = "V1" }).data.Single().FreightDocumentNumber);
            var line = fetch.GetFreightDocumentLines(null, new FreightDocumentLineFilter { VendorId = "V1", FreightDocumentNumber = "F1" }).data.Single();
            // RRN is the line number, ANTK the quantity, KOSL the parcel type and GMA the
            // description.
            Assert.Equal((1, 3.5m, "EUR", "Potatis"), (line.LineNo, line.OrderQuantity, line.TypeofParcel, line.Description));
            // The WEB3330 list filtered by vendor V2 leaves only F3.
            Assert.Equal("F3", fetch.GetFreightDocumentsForVendor("V2", new FreightDocumentFilter()).data.Single().FreightDocumentNumber);

            var srs = fetch.GetSrsFreightDocuments(null, new SrsFreightDocumentFilter()).data.Single();
            // ANT_GP gives the grey pallet count, FRTP the type, EBNR your order number and KLNR
            // ToId.
            Assert.Equal(("S1", new DateTime(2024, 1, 8), 6, "SRS", "E1", 42), (srs.FreightDocumentNumber, srs.RequestedShipmentDate, srs.QtyGreyPlasticPallets, srs.FreightDocumentType, srs.YourOrderNumber, srs.ToId));

            // The date list is filtered by vendor, so only the V2 entry remains.
            Assert.Equal(new DateTime(2024, 1, 9), fetch.GetFreightPdfDocumentDates(null, new FreightPdfDocumentDateFilter { VendorId = "V2" }).data.Single().Date);
            var pdf = fetch.GetFreightPdfDocuments(null, new FreightPdfDocumentFilter { VendorId = "V1", Date = new DateTime(2024, 1, 5) }).data.Single();
            Assert.Equal(("F1", new DateTime(2024, 1, 5), "Lager"), (pdf.DocumentNo, pdf.ShipmentDate, pdf.ShipToName));
            // The FILE string of F1 in WEB3700 comes back as bytes, and the assertion checks their
            // ASCII text.
            Assert.Equal("%PDF-1.4", Encoding.ASCII.GetString(fetch.GetFreightPdfBytes("V1", "F1").data.Bytes));
            Assert.Throws<ArgumentException>(() => fetch.GetFreightPdfBytes("V1", ""));
        }

        [Fact]
        public void FreightDocumentChangesReachTheErp()
        {
            using var erp = new ErpStandIn("{}");
            var post = erp.Post;

            // ScannedDeliveryDate is split into SCANDATE as yyyyMMdd and SCANTIME as HHmmss, and
            // ScanningMethod goes out as text.
            var delivered = post.DeliverFreightDocument(new DeliverFreightDocumentContract { FreightDocumentNumber = "F1", DriverName = "Dan", TruckName = "T1", TrailerName = "S1", ForkLiftName = "FL", ScannedDeliveryDate = new DateTime(2024, 1, 5, 14, 30, 15), ScanningMethod = 2, SignatureText = "sig", MessageFromDriver = "ok" });
            Assert.True(delivered.Success);
            var scan = erp.Stand.Posted("WEB7100", "scan").Single();
            Assert.Equal(("F1", "Dan", "T1", "S1", "FL", "2", "20240105", "143015", "sig", "ok"),
                ((string)scan["PLN"], (string)scan["DRIVER"], (string)scan["TRUCK"], (string)scan["TRAILER"], (string)scan["FORKLIFT"], (string)scan["SCANMETH"], (string)scan["SCANDATE"], (string)scan["SCANTIME"], (string)scan["SIGNATURE"], (string)scan["MSGFRMDRIV"]));

            // A line delete sends only the line number, as RRN to WEB3710 delete.
            Assert.True(post.DeleteFreightDocumentLine(new DeleteFreightDocumentLineContract { LineNumber = 3 }).Success);
            Assert.Equal("3", (string)erp.Stand.Posted("WEB3710", "delete").Single()["RRN"]);
            Assert.True(post.UpdateQuantityFreightDocument(new UpdateQuantityFreightDocumentContract { DocumentNumber = "F1", QtyEurPallets = 2.5m, QtyGreyPlasticPallets = 1, QtyPalletsOnTruck = 4, VendorId = "V1" }).Success);
            var head = erp.Stand.Posted("WEB3700", "update").Single();
            // The quantities go out as plain decimal text, with 2.5 written with a point.
            Assert.Equal(("V1", "F1", "2.5", "1", "4"), ((string)head["LNR"], (string)head["PLN"], (string)head["ANTEUR"], (string)head["ANTGREY"], (string)head["ANTTRUCK"]));
            Assert.True(post.UpdateQuantityFreightDocumentLine(new UpdateQuantityFreightDocumentLineContract { LineNumber = 2, LineQuantity = 7 }).Success);
            var row = erp.Stand.Posted("WEB3710", "update").Single();
            // The line quantity update reaches WEB3710 under update, kept apart from the delete
            // above, so Single finds one body for each action.
            Assert.Equal(("2", "7"), ((string)row["RRN"], (string)row["ANTK"]));
        }
    }
}
