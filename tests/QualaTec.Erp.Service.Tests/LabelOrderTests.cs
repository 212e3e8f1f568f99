/*
 * Checks the label order read and write paths against an ErpStandIn seeded from a JSON string
 * keyed by ERP table name. The read test pulls WEB3300 rows through erp.Fetch with each filter
 * overload and compares the mapped contract fields, including the nested customer data. The write
 * test sends each label order post through erp.Post. It then reads back what erp.Stand recorded
 * for each table and method, taking every field as a string. Each test builds its own instance
 * inside a using block, so no rows are shared between them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QualaTec.Erp.Service.BisonContracts.Post.LabelOrder;
using QualaTec.Erp.Service.BisonContracts.Types;
using QualaTec.Erp.Service.Data;
using QualaTec.Erp.Service.FetchServices.Filters;
using Xunit;

namespace QualaTec.Erp.Service.Tests
{
    public class LabelOrderTests
    {
        /// <summary>
        /// Four WEB3300 rows. Record 1 is the fully populated row the mapping checks use. Records 2
        /// and 3 are also vendor V1 but differ in ETY, PRT and GET1. Record 4 belongs to vendor V2.
        /// Each filter can therefore be judged by which EIDs come back.
        /// </summary>
        private const string Data = """
        {
          "WEB3300": [
            { "EID": 1, "ORDER": 100, "ORDERPOS": 2, "LNR": "V1", "PRT": false, "ETY": 1, "OUR": 2, "GET1": false, "GET2": false, "AID": "A1", "BEN": "Potatis",
              "LBLT": 3, "ANTP": 4, "SHIPDATE": 20240102, "PLT": "073000", "LBDT": 2, "FLAG": 5, "APP": 60, "KNR": "K1", "LST": "L1", "LST_BEN": "Lager",
              "FB": { "KNR": "K1", "KNAM": "Kund", "VREF": "AB", "SNAM": "Anna", "EMAI": "a@b", "SPED": "Sped", "STORE": "S1", "PLT": "120000" } },
            { "EID": 2, "LNR": "V1", "PRT": false, "ETY": 4, "OUR": 2, "GET1": false, "GET2": false, "SHIPDATE": 20240103 },
            { "EID": 3, "LNR": "V1", "PRT": true, "ETY": 1, "OUR": 2, "GET1": true, "GET2": false, "SHIPDATE": 20240103 },
            { "EID": 4, "LNR": "V2", "PRT": false, "ETY": 1, "OUR": 1, "GET1": false, "GET2": false, "SHIPDATE": 20240104 } ]
        }
        """;

        [Fact]
        public void LabelOrdersAreReadWithTheirFilters()
        {
            using var erp = new ErpStandIn(Data);
            var fetch = erp.Fetch;
            DateTime day = new DateTime(2024, 1, 2);

            // Records 3 and 4 drop out: 4 belongs to V2, and 3 is the only V1 row with PRT and
            // GET1 set. Record 2 ships on 20240103 yet is still expected with a one-day range of 2
            // January, so this call is not shown to narrow by shipment date.
            var open = fetch.GetLabelOrders("V1", false, OrderOriginType.WebOrder, day, day).data;
            Assert.Equal(new[] { 1, 2 }, open.Select(x => x.Id));
            var first = open[0];
            // Expected conversions from record 1: LBLT 3 gives LabelType 3 and the two-digit
            // layout "03". SHIPDATE 20240102 is read as yyyyMMdd into day. PLT "073000" is
            // reformatted from HHmmss into "07:30:00".
            Assert.Equal((100, 2, "A1", 3, "03", LabelOrderType.Vendor, OrderOriginType.WebOrder, day, "07:30:00", LabelDateType.BestBefore),
                (first.OrderId, first.OrderLineId, first.ArticleId, first.LabelType, first.LabelTypeLayout, first.LabelOrderType, first.OrderOriginType, first.ShipmentDate, first.ShipmentTime, first.LabelDateType));
            // FLAG 5 is 1 plus 4, which the test expects to decode as QuantityPalletChanged
            // combined with DateChanged; the order tests pin 1 and 4 to those two flags
            // separately.
            Assert.Equal(LabelOrderChangeFlagEnum.QuantityPalletChanged | LabelOrderChangeFlagEnum.DateChanged, first.ChangedFlag);
            // The customer fields come from the nested FB object. Its own PLT "120000" gives a
            // customer shipment time of 12:00:00, separate from the line time. Warehouse id and
            // name come from the top-level LST and LST_BEN.
            Assert.Equal(("Kund", "Anna", "a@b", "Sped", "S1", "12:00:00", "L1", "Lager"),
                (first.CustomerInfo.CustomerName, first.CustomerInfo.SellerName, first.CustomerInfo.SellerEmail, first.CustomerInfo.DispatcherName, first.CustomerInfo.StoreId, first.CustomerInfo.ShipmentTime, first.WarehouseId, first.WarehouseName));

            // Sorts by EID descending with offset 0 and at most 2 rows. COUNT is 2, the same as
            // the rows returned, so only records 1 and 4 pass the Vendor filter and the row limit
            // cuts nothing. Descending, they come back as 4 then 1.
            var sorted = fetch.GetLabelOrders(new BisonListFilter("EID", SortTypes.Desc, 0, 2), new LabelOrderFilter { LabelOrderType = LabelOrderType.Vendor });
            Assert.Equal(2, sorted.COUNT);
            Assert.Equal(new[] { 4, 1 }, sorted.data.Select(x => x.Id));
            // Looking up by an explicit id list returns record 3 as well, so whatever kept record
            // 3 out of the earlier queries does not apply to this overload.
            Assert.Equal(new[] { 1, 3 }, fetch.GetLabelOrders("V1", new List<int> { 1, 3 }).data.Select(x => x.Id));
            // The single-record lookup takes vendor and EID; record 4 is found under V2.
            Assert.Equal(4, fetch.GetLabelOrder("V2", 4).data.Id);

            // With OrderOriginType.NoFilter the minimal projection returns the same two records,
            // exposing the customer id from KNR and the seller initials from FB.VREF.
            var minimal = fetch.GetLabelOrdersMinimal("V1", false, OrderOriginType.NoFilter, day, day).data;
            Assert.Equal(new[] { 1, 2 }, minimal.Select(x => x.Id));
            Assert.Equal(("K1", "Kund", "AB", day, "03"), (minimal[0].CustomerId, minimal[0].CustomerInfo.CustomerName, minimal[0].CustomerInfo.SellerInitials, minimal[0].ShipmentDate, minimal[0].LabelTypeLayout));
        }

        [Fact]
        public void LabelOrderPostsReachTheErpAsRecords()
        {
            // An empty JSON object is enough because this test only posts, and every assertion
            // reads back what the posts recorded.
            using var erp = new ErpStandIn("{}");
            var post = erp.Post;
            // This one contract is reused for both LabelOrderSetPrinted and the array form of
            // LabelOrderPrinted, so EID 7 appears under both the printed and book methods.
            var printed = new LabelOrderSetPrintedContract { Id = 7, BatchNumber = 70, NumberLabels = 3, CountryOfOrigin = "SE", PrintedDate = new DateTime(2024, 1, 2), PackedDate = new DateTime(2024, 1, 1), BestBeforeDate = new DateTime(2024, 2, 1), Barcode = "B", GrowingNumber = "G", PotatoSortCode = "K", DayOfYear = "2", WeekDay = "2" };

            // The two integers follow vendor and article; the create record below shows the first
            // lands in ETY and the second in ANTP.
            Assert.True(post.LabelOrderCreate("V1", "A1", 1, 5).Success);
            // One fetched1 record is expected per id passed, in the same order.
            Assert.True(post.LabelOrderSetFetched(new[] { 1, 2 }).Success);
            // The printer variant records under fetched2 instead of fetched1.
            Assert.True(post.LabelOrderSetPrinterFetched(new[] { 3 }).Success);
            Assert.True(post.LabelOrderSetPrinted(new[] { printed }).Success);
            // Both LabelOrderPrinted overloads, array and single contract, post to the same book
            // method, and the records read back in call order: 7, then 8.
            Assert.True(post.LabelOrderPrinted(new[] { printed }).Success);
            Assert.True(post.LabelOrderPrinted(new LabelOrderPrintedContract { Id = 8, PrintedDate = new DateTime(2024, 1, 3) }).Success);
            Assert.True(post.LabelOrderPrintPallets(new[] { new LabelOrderPrintPalletContract { Id = 9, BatchNumber = 90, NumberLabels = 2, PrintedDate = new DateTime(2024, 1, 4) } }).Success);
            Assert.True(post.UpdateLabelOrder(10, true, false).Success);

            var created = erp.Stand.Posted("WEB3300", "create").Single();
            Assert.Equal(("V1", "A1", "1", "5"), ((string)created["LNR"], (string)created["AID"], (string)created["ETY"], (string)created["ANTP"]));
            Assert.Equal(new[] { "1", "2" }, erp.Stand.Posted("WEB3300", "fetched1").Select(x => (string)x["EID"]));
            Assert.Equal("3", (string)erp.Stand.Posted("WEB3300", "fetched2").Single()["EID"]);
            var set = erp.Stand.Posted("WEB3300", "printed").Single();
            // Dates are sent as yyyyMMdd text. PrintedDate 2024-01-02 becomes PRTD 20240102,
            // PackedDate becomes PCKD 20240101 and BestBeforeDate becomes USED 20240201.
            // BatchNumber goes to EIDS and NumberLabels to ANTE.
            Assert.Equal(("7", "70", "3", "SE", "20240102", "20240101", "20240201", "B", "G", "K"),
                ((string)set["EID"], (string)set["EIDS"], (string)set["ANTE"], (string)set["ULND"], (string)set["PRTD"], (string)set["PCKD"], (string)set["USED"], (string)set["BAR"], (string)set["GROW"], (string)set["SORT"]));
            Assert.Equal(new[] { ("7", "20240102"), ("8", "20240103") }, erp.Stand.Posted("WEB3300", "book").Select(x => ((string)x["EID"], (string)x["PRTD"])));
            var pallet = erp.Stand.Posted("WEB3300", "prtpallet").Single();
            // The pallet print reuses the EIDS, ANTE and PRTD field names of the set-printed
            // record.
            Assert.Equal(("9", "90", "2", "20240104"), ((string)pallet["EID"], (string)pallet["EIDS"], (string)pallet["ANTE"], (string)pallet["PRTD"]));
            var update = erp.Stand.Posted("WEB3300", "update").Single();
            // Booleans are posted as lowercase true and false text.
            Assert.Equal(("10", "true", "false"), ((string)update["EID"], (string)update["GET1"], (string)update["GET2"]));
        }
    }
}
