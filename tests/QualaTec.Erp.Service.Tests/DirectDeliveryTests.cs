using System;
using System.Linq;
using QualaTec.Auth.Contract;
using QualaTec.Erp.Service.BisonContracts.Post.Label;
using QualaTec.Erp.Service.Data;
using Xunit;

namespace QualaTec.Erp.Service.Tests
{
    public class DirectDeliveryTests
    {
        private const string Data = @"{
  ""WEB4100"": [
    { ""ROWID"": ""r1"", ""AID"": ""A1"", ""KVA"": 5, ""ENHO"": ""KRT"", ""LNR"": ""V1"", ""KNR"": ""C1"", ""NAMN"": ""Shop"", ""BEN"": ""Carrots"", ""EIDS"": 101,
      ""STORE"": ""S1"", ""KV1"": 8, ""OTYP"": ""ED"", ""ADID"": ""D1"", ""BLTI"": 20240305, ""EREF"": ""ref"", ""LST"": ""W1"", ""LST_BEN"": ""Main"", ""DAT"": 20240304 },
    { ""ROWID"": ""r2"", ""LNR"": ""V2"", ""KNR"": ""C1"", ""OTYP"": ""ED"", ""DAT"": 20240304 },
    { ""ROWID"": ""r3"", ""LNR"": ""V1"", ""KNR"": ""C1"", ""OTYP"": ""ET"", ""DAT"": 20240304 },
    { ""ROWID"": ""r4"", ""LNR"": ""V1"", ""KNR"": ""C1"", ""OTYP"": ""ED"", ""DAT"": 20240304, ""ADID"": ""D2"" },
    { ""ROWID"": ""r5"", ""LNR"": ""V1"", ""KNR"": ""C1"", ""OTYP"": ""IL"", ""DAT"": 20240304 } ],
  ""WEB4100/scan"": [ { ""ROWID"": ""r1"", ""EIDS"": 101, ""LNR"": ""V1"" }, { ""ROWID"": ""r9"", ""EIDS"": 102, ""LNR"": ""V1"" } ],
  ""WEB4102"": [ { ""ROWID"": ""w1"", ""LNR"": ""V1"", ""LST"": ""W1"", ""DAT"": 20240304, ""APP"": 40, ""LSTBEN"": ""Main"", ""BLTI"": 20240306 },
               { ""ROWID"": ""w2"", ""LNR"": ""V1"", ""LST"": ""W1"", ""DAT"": 20240304 }, { ""ROWID"": ""w3"", ""LNR"": ""V1"", ""LST"": ""W2"", ""DAT"": 20240304 } ],
  ""WEB4100/get"": [ { ""VGN"": ""CC7"", ""LNR"": ""V1"", ""ANT_HP"": 3, ""ANT_FL"": 2, ""ROWS"": [ { ""ROWID"": ""r1"", ""AID"": ""A1"", ""KVA"": 4, ""ENH_BEN"": ""Box"", ""EIDS"": 101 } ] },
                    { ""VGN"": ""CC8"" } ]
}";

        [Fact]
        public void PickingListsAndCCInformationAreReadAndCCsPosted()
        {
            using var erp = new ErpStandIn(Data);
            var date = new DateTime(2024, 3, 4);

            // Of the five WEB4100 rows, only r1 has vendor V1, customer C1, type ED and address
            // D1. r2 has another vendor, r3 and r5 have other types, and r4 has another address.
            var items = erp.Fetch.GetDeliveryPickingListItems("V1", "C1", DeliveryType.ED, date, null, "D1").data;
            var item = Assert.Single(items);
            // KVA maps to Quantity, ENHO to PackTypeShort, EIDS to BatchNumber and KV1 to
            // QuantityOnOrder.
            Assert.Equal(("r1", "A1", 5, "KRT", "Carrots", 101, "S1", 8, "ED"), (item.RowId, item.ArticleId, item.Quantity, item.PackTypeShort, item.ArticleDescription, item.BatchNumber, item.Store, item.QuantityOnOrder, item.DeliveryType));
            Assert.Equal(("C1", "Shop", "D1", new DateTime(2024, 3, 5), "ref", "W1", "Main"), (item.CustomerId, item.CustomerName, item.DeliveryAdressId, item.DeliveryDate, item.YourReference, item.WarehouseId, item.WarehouseName));
            // Without an address, r1 and r4 both match.
            Assert.Equal(2, erp.Fetch.GetDeliveryPickingListItems("V1", "C1", DeliveryType.ED, date).data.Count);
            Assert.Equal("r5", Assert.Single(erp.Fetch.GetDeliveryPickingListItems("V1", "C1", DeliveryType.IL, date).data).RowId);
            // The single-item read finds a row by batch number through the WEB4100/scan data.
            Assert.Equal("r1", erp.Fetch.GetDeliveryPickingListItem("101", "V1").data.RowId);

            // w3 belongs to warehouse W2 and drops out. The rest, sorted by ROWID descending and
            // paged from 0 with 5, give w2 then w1.
            var warehouse = erp.Fetch.GetToWarehouseDeliveryPickingListItems("V1", "W1", date, new BisonListFilter("ROWID", SortTypes.Desc, 0, 5)).data;
            Assert.Equal(new[] { "w2", "w1" }, warehouse.Select(x => x.RowId));
            Assert.Equal((40, "Main", new DateTime(2024, 3, 6)), (warehouse[1].QuantityPerPallet, warehouse[1].WarehouseName, warehouse[1].DeliveryDate));

            // Only CC7 comes back. VGN is the CC id, ANT_HP gives the shelves and ANT_FL the
            // extenders.
            var cc = Assert.Single(erp.Fetch.GetDirectDeliveryCCInformation("CC7").data);
            Assert.Equal(("CC7", "V1", 3, 2), (cc.HeaderInfo.CCID, cc.HeaderInfo.VendorId, cc.HeaderInfo.Shelves, cc.HeaderInfo.Extenders));
            Assert.Equal(("r1", 4, "Box", 101), (cc.Rows[0].RowId, cc.Rows[0].Quantity, cc.Rows[0].PackType, cc.Rows[0].BatchNumber));

            // With two rows, Record is posted as a list; the update below sends one row and gets a
            // single Record object.
            var rows = new[] { new DirectDeliveryCCRowPostContract { RowId = "r1", Quantity = 4, BatchNumber = "101" }, new DirectDeliveryCCRowPostContract { RowId = "r4", Quantity = 1 } }.ToList();
            erp.Post.PostCreateCC(new DirectDeliveryCreateCCPostContract { VendorId = "V1", Date = date, Shelves = 3, Extenders = 2, CustomerId = "C1", DeliveryType = "ED", Rows = rows });
            var created = erp.Stand.Posted("WEB4100", "create").Single();
            // All header values, numbers included, are posted as text, with the date as yyyyMMdd.
            Assert.Equal(("V1", "20240304", "3", "2", "C1", "ED"), ((string)created["LNR"], (string)created["DAT"], (string)created["ANT_HP"], (string)created["ANT_FL"], (string)created["KNR"], (string)created["OTYP"]));
            Assert.Equal(new[] { "r1", "r4" }, created["Record"].Select(r => (string)r["ROWID"]));

            var updated = erp.Post.PostUpdateCC(new DirectDeliveryUpdateCCPostContract { VendorId = "V1", Date = date, CCID = "CC7", Rows = rows.Take(1).ToList() });
            Assert.Equal("CC7", updated.CCID);
            // BatchNumber goes out as EIDS.
            Assert.Equal("101", (string)erp.Stand.Posted("WEB4100", "update").Single()["Record"]["EIDS"]);

            Assert.True(erp.Post.PostDeleteCC(new DirectDeliveryDeleteCCPostContract { CCID = "CC7" }).Success);
            Assert.Equal("CC7", (string)erp.Stand.Posted("WEB4100", "delete").Single()["VGN"]);
            var book = new DirectDeliveryBookCCPostContract { VendorId = "V1", CustomerId = "C1", Date = date };
            erp.Post.PostBookCC(book);
            // Book and partial book take the same contract but post to separate actions, book and
            // partbook.
            erp.Post.PostPartiallyBookCC(book);
            Assert.Equal("20240304", (string)erp.Stand.Posted("WEB4100", "book").Single()["DAT"]);
            Assert.Equal("C1", (string)erp.Stand.Posted("WEB4100", "partbook").Single()["KNR"]);

            using var empty = new ErpStandIn("{}");
            // With no data to return, the read throws SharedApiException.
            Assert.Throws<SharedApiException>(() => empty.Fetch.GetDirectDeliveryCCInformation("CC7"));
        }
    }
}
