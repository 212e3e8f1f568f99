using System;
using System.Collections.Generic;
using System.Linq;
using QualaTec.Erp.Service.BisonContracts.Post;
using QualaTec.Erp.Service.FetchServices.Filters;
using Xunit;

namespace QualaTec.Erp.Service.Tests
{
    public class CustomerOrderTests
    {
        private const string Data = @"{
  ""WEB3910"": [
    { ""ANR"": ""O1"", ""EBNR"": ""E1"", ""EREF"": ""ref"", ""GMA"": ""mark"", ""OTYP"": ""ED"", ""BLTI"": 20240305, ""ODAT"": 20240301, ""KNR"": ""C1"", ""KAT"": ""CH1"",
      ""BID"": ""S1"", ""TRATT"": true, ""GID"": ""G1"", ""DATF"": 20240301,
      ""Rows"": [ { ""POS"": 1, ""AID"": ""A1"", ""BEN"": ""Carrot"", ""KVA"": 2.5, ""APP"": 40, ""APF"": 6, ""APL"": 10, ""NPR"": 9.5, ""DEL"": true, ""RRN"": 7 }, { ""POS"": 2, ""AID"": ""A2"" } ] },
    { ""ANR"": ""O2"", ""KNR"": ""C1"", ""KAT"": ""CH2"", ""DATF"": 20240301, ""Rows"": { ""POS"": 1, ""AID"": ""A3"" } },
    { ""ANR"": ""O3"", ""KNR"": ""C2"", ""KAT"": ""CH1"", ""DATF"": 20240301 } ],
  ""WEB3910/get"": [ { ""ANR"": ""5"", ""KNR"": ""C1"", ""Rows"": [ { ""POS"": 1, ""AID"": ""A1"" }, { ""POS"": 2, ""AID"": ""A2"" } ] }, { ""ANR"": ""6"" } ],
  ""WEB2510"": [ { ""LNR"": ""V1"", ""OLD_ANR"": ""O1"", ""OLD_LINE"": 1, ""NEW_ANR"": ""O9"", ""NEW_LINE"": 3 }, { ""LNR"": ""V2"", ""OLD_ANR"": ""O4"" } ]
}";

        [Fact]
        public void ParkedOrdersAndSplittedOrdersAreReadAndCustomerOrdersPosted()
        {
            using var erp = new ErpStandIn(Data);
            var from = new DateTime(2024, 3, 1);

            // Only orders with KNR C1 are returned, O1 and O2, in data order.
            var orders = erp.Fetch.GetParkedEdiCustomerOrdersWithLinesByCustomerId(from, "C1").data;
            Assert.Equal(new[] { "O1", "O2" }, orders.Select(x => x.OrderId));
            var o = orders[0];
            // BLTI gives DeliveryDate, ODAT OrderDate, BID StoreId, GID EdiId and TRATT
            // StuckInErp.
            Assert.Equal(("E1", "ref", "mark", BisonOrderType.ED, new DateTime(2024, 3, 5), new DateTime(2024, 3, 1), "C1", "S1", "G1", true),
                (o.YourOrderNumber, o.YourReference, o.Marking, o.OrderType, o.DeliveryDate, o.OrderDate, o.CustomerId, o.StoreId, o.EdiId, o.StuckInErp));
            var l = o.OrderLines[0];
            Assert.Equal((1, "A1", "Carrot", 2.5m, 40, 6, 10, 9.5m, true, 7), (l.LineNumber, l.ArticleId, l.Description, l.Quantity, l.QuantityPerPallet, l.QuantityPerPackage, l.QuantityPerShelf, l.PurchasePrice, l.Deleted, l.RecordNumber));
            // O2's Rows is one object rather than a list and is still read as a single line.
            Assert.Equal(new[] { "A3" }, orders[1].OrderLines.Select(x => x.ArticleId));
            // Filtering by chain matches KAT instead, so O3 of another customer is included.
            Assert.Equal(new[] { "O1", "O3" }, erp.Fetch.GetParkedEdiCustomerOrdersWithLinesByCustomerId(from, chain: "CH1").data.Select(x => x.OrderId));
            // Every order has DATF equal to the first from-date, so a from-date one day later
            // yields none.
            Assert.Empty(erp.Fetch.GetParkedEdiCustomerOrdersWithLinesByCustomerId(from.AddDays(1), "C1").data);
            // With neither customer nor chain given, the call throws.
            Assert.Throws<Exception>(() => erp.Fetch.GetParkedEdiCustomerOrdersWithLinesByCustomerId(from));

            var single = erp.Fetch.GetParkedEdiCustomerOrderWithLinesByCustomerId(5).data;
            Assert.Equal("5:A1,A2", single.OrderId + ":" + string.Join(",", single.OrderLines.Select(x => x.ArticleId)));

            // Only the WEB2510 row whose vendor, old order and old line match the filter is
            // returned, mapped to old and new order and line.
            var split = Assert.Single(erp.Fetch.GetSplittedOrders(new List<SplittedOrdersFilter> { new SplittedOrdersFilter { OrderId = "O1", Line = 1 } }, "V1").data);
            Assert.Equal(("O1", 1, "O9", 3), (split.OldOrderId, split.OldOrderLine, split.NewOrderId, split.NewOrderLine));
            // An empty filter list gives null data, not an empty list.
            Assert.Null(erp.Fetch.GetSplittedOrders(new List<SplittedOrdersFilter>(), "V1").data);

            var lines = new List<SplittedOrdersLinePostContract> { new SplittedOrdersLinePostContract { OrderId = "O1", Line = 1 }, new SplittedOrdersLinePostContract { OrderId = "O2", Line = 4 } };
            Assert.Single(erp.Post.PostSplittedOrders(new SplittedOrdersPostContract { VendorId = "V1", Lines = lines }).data);
            var splitPosted = erp.Stand.Posted("WEB2510", "list").Single();
            // The posted body carries the vendor as SLT_LNR and one Record entry per line with ANR
            // and LINE, so the two lines read back as V1 O1:1 O2:4.
            Assert.Equal("V1 O1:1 O2:4", splitPosted["SLT_LNR"] + string.Concat(splitPosted["Record"].Select(r => " " + r["ANR"] + ":" + r["LINE"])));
            Assert.Null(erp.Post.PostSplittedOrders(new SplittedOrdersPostContract { VendorId = "V1" }).data);

            var date = new DateTime(2024, 3, 5);
            var order = new CustomerOrderWithLinesPostContract { CustomerId = "C1", DeliveryDate = date, YourReference = "ref", YourOrderNumber = "E1", Marking = "m", ExternalOrderId = 77, StoreId = "S1", Parked = true,
                Lines = { new LinePostContract { Quantity = 3, ArticleId = "A1", ReferenceId = "R1", CustomerPrice = 9.5m, LineNumber = 2, LineComment = "c" } } };
            Assert.True(erp.Post.PostCustomerOrderWithLines(order).Success);
            var posted = erp.Stand.Posted("WEB8000", "create").Single();
            // PARK is sent as the text true and ExternalOrderId as EXID.
            Assert.Equal("C1|20240305|ref|E1|m|77|S1|true", string.Join("|", new[] { "KNR", "OLTI", "EREF", "EBNR", "GMA", "EXID", "STORE", "PARK" }.Select(k => (string)posted[k])));
            // With one line, Record is a single object indexed by key; the line's LineNumber
            // travels as EDIPOS and ReferenceId as ID.
            Assert.Equal("3|A1|R1|9.5|2|c", string.Join("|", new[] { "KVA", "AID", "ID", "PPRIS", "EDIPOS", "OTXT" }.Select(k => (string)posted["Record"][k])));

            erp.Post.PostGalnorenCustomerOrderWithLines(new GalnorenCustomerOrderWithLinesPostContract { CustomerId = "C1", DeliveryDate = date,
                Lines = { new GalnorenLinePostContract { Quantity = 2, VendorId = "V1", ArticleId = "A1", OrderType = BisonOrderType.KO, CustomerPrice = 1.5m } } });
            // The WEB8010 body keeps its single line under Record, with the vendor as LNR and the
            // order type as its name KO.
            var galnoren = erp.Stand.Posted("WEB8010", "create").Single()["Record"];
            Assert.Equal("2|V1|A1|KO|1.5", string.Join("|", new[] { "KVA", "LNR", "AID", "OTYP", "PPRIS" }.Select(k => (string)galnoren[k])));

            erp.Post.PostUpdateCustomerOrderWithLines(new UpdateCustomerOrderWithLinesPostContract { OrderId = "O1", Marking = "m2",
                Lines = { new UpdateLinePostContract { LineNumber = 1, EdiLineNumber = 5, LineComment = "x" }, new UpdateLinePostContract { LineNumber = 2 } } });
            var update = erp.Stand.Posted("WEB8030", "update").Single();
            // The second line sets neither EdiLineNumber nor LineComment, so it is posted with
            // EDIPOS 0 and an empty OTXT.
            Assert.Equal("O1 m2 1:5:x 2:0:", update["ANR"] + " " + update["GMA"] + string.Concat(update["Record"].Select(r => " " + r["POS"] + ":" + r["EDIPOS"] + ":" + r["OTXT"])));

            erp.Post.PostPurchaseLinesForCustomerOrder(new PurchaseOrdersToCustomerOrderPostContract { CustomerOrderId = "O1",
                Lines = { new PurchaseOrderLinePostContract { VendorId = "V1", OrderType = BisonOrderType.ET, LineNumber = 1, EdiLineNumber = 5 } } });
            var purchase = erp.Stand.Posted("WEB8020", "create").Single();
            // PARK is posted as false even though the contract never sets it.
            Assert.Equal("O1|false|V1|ET|1|5", string.Join("|", new[] { purchase["ANR"], purchase["PARK"], purchase["Record"]["LNR"], purchase["Record"]["OTYP"], purchase["Record"]["POS"], purchase["Record"]["EDIPOS"] }));
            erp.Post.PostPurchaseLinesForCustomerOrder(new PurchaseOrdersToCustomerOrderPostContract { CustomerOrderId = "O2",
                Lines = { new PurchaseOrderLinePostContract { VendorId = "V1", OrderType = BisonOrderType.IL, LineNumber = 1 } } });
            // Last picks the second WEB8020 post, whose order type goes out as IL.
            Assert.Equal("IL", (string)erp.Stand.Posted("WEB8020", "create").Last()["Record"]["OTYP"]);
        }
    }
}
