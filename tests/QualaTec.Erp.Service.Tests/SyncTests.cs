/*
 * Checks that each sync read maps every field of its ERP table onto the sync contract, and that
 * counts, paging and ordering follow the arguments and filter. Sales rows come from WEB2700,
 * vendors from WEB2600, articles from WEB2610, cultures from WEB2620, sub-cultures from WEB2622,
 * article-vendor links from WEB2612 and customers from WEB2630.
 */
using System;
using System.Linq;
using QualaTec.Erp.Service.Data;
using Xunit;

namespace QualaTec.Erp.Service.Tests
{
    public class SyncTests
    {
        /// <summary>
        /// Dates are yyyyMMdd: integers in WEB2700 and strings in the UDAT fields. The sub-culture
        /// UDAT of "0" exercises the case where no date is set.
        /// </summary>
        private const string Data = @"{
  ""WEB2700"": [
    { ""STA"": 9, ""FTG"": 10, ""TTYP"": ""FB"", ""ANR"": 100, ""POS"": 2, ""UNR"": ""U"", ""OTYP"": ""ED"", ""KLNR"": ""C1"", ""AID"": ""A1"", ""KVA"": 2.5, ""KV2"": 2, ""BLTI"": 20240305,
      ""XJN"": ""J"", ""XKLNR"": ""0"", ""XÄNR"": 99, ""XPOS"": 1, ""DEL"": ""J"", ""BOKKNR"": ""B1"", ""XBOKKNR"": ""B2"", ""RRN"": 7, ""SYNC_DAT"": 20240301, ""SYNC_TIME"": 83000, ""APP"": 40, ""APF"": 6, ""NTV"": 1.25 },
    { ""ANR"": 101, ""XJN"": ""N"", ""XKLNR"": ""V9"" }, { ""ANR"": 102 } ],
  ""WEB2600"": [ { ""LNR"": ""V2"", ""NAMN"": ""Bo"", ""UDAT"": ""20240302"" },
                 { ""LNR"": ""V1"", ""NAMN"": ""Ann"", ""ADR1"": ""a1"", ""ADR2"": ""a2"", ""PNR"": ""123"", ""ORT"": ""Lund"", ""LNDK"": ""SE"", ""ORG"": ""5560001111"", ""GLN"": ""735"", ""UDAT"": ""20240301"" },
                 { ""LNR"": ""V3"", ""UDAT"": ""20240303"" } ],
  ""WEB2610"": [ { ""AID"": ""A1"", ""AB1"": ""d1"", ""AB2"": ""d2"", ""AB3"": ""d3"", ""LEH"": ""ST"", ""ATY"": ""T"", ""EAN13"": ""13"", ""EAN14"": ""14"", ""PEH"": ""KG"",
                   ""APF"": 6, ""APL"": 20, ""APP"": 40, ""PPL"": 1.5, ""ULND"": ""SE"", ""SPGR"": ""EARLY"", ""UDAT"": ""20240301"" } ],
  ""WEB2620"": [ { ""PGR"": ""POT"", ""BEN"": ""Potatoes"", ""UDAT"": ""20240301"" } ],
  ""WEB2622"": [ { ""SPGR"": ""EARLY"", ""PGR"": ""POT"", ""BEN"": ""Early"", ""UDAT"": ""0"" } ],
  ""WEB2612"": [ { ""AID"": ""A1"", ""LNR"": ""V1"", ""UDAT"": ""20240301"" } ],
  ""WEB2630"": [ { ""KNR"": ""C1"", ""NAMN"": ""Shop"", ""ADR1"": ""a1"", ""ADR2"": ""a2"", ""PNR"": ""123"", ""ORT"": ""Lund"", ""LAND"": ""SE"", ""TEL"": ""t"", ""FAX"": ""f"",
                   ""EMAI"": ""e"", ""KMAN"": ""k"", ""MOMSREG"": ""m"", ""UDAT"": ""20240301"" } ]
}";

        [Fact]
        public void SyncReadsMapEveryFieldAndPageInModifiedOrder()
        {
            using var erp = new ErpStandIn(Data);
            var day = new DateTime(2024, 3, 1);

            // The call takes a sync date, a sync time as HHmmss and a row limit of 2. COUNT
            // reports all three WEB2700 rows, while NbrOfRows and data hold only the first two.
            var rows = erp.Fetch.GetSalesRowsSync(20240301, 83000, 2);
            Assert.Equal((3, 2), (rows.COUNT, rows.NbrOfRows));
            var r = rows.data[0];
            Assert.Equal((9, 10, "FB", 100, 2, "U", "ED", "C1", "A1", 2.5m, 2m, 20240305), (r.Status, r.Company, r.TransactionType, r.OrderId, r.OrderLine, r.UnderNumber, r.OrderType, r.CustomerOrVendorId, r.ArticleId, r.OrderedQuantity, r.DeliveredQuantity, r.DeliveryDate));
            // XJN and DEL values of J map to true. An XKLNR of "0" becomes null, while a real id
            // such as V9 passes through unchanged. N or a missing flag gives false, as the second
            // row shows.
            Assert.Equal((true, null, 99, 1, true, "B1", "B2", 7, 20240301, 83000, 40, 6, 1.25m), (r.Parent, r.ConnectionCustomerOrVendorId, r.ParentOrderId, r.ParentOrderLine, r.Deleted, r.BookingCustomerId, r.ConnectionBookingCustomerId, r.RecordNumber, r.SyncDate, r.SyncTime, r.QuantityPerPallet, r.QuantityPerBox, r.NetWeight));
            Assert.Equal((false, "V9", false), (rows.data[1].Parent, rows.data[1].ConnectionCustomerOrVendorId, rows.data[1].Deleted));

            // All three vendors are modified on or after 1 March. Start 0 with limit 2 returns V1
            // then V2, although the data lists V2 first. COUNT still reports every match, which is
            // 3.
            var vendors = erp.Fetch.GetSyncVendors(day, null, new BisonListFilter(null, SortTypes.Asc, 0, 2));
            Assert.Equal("3:V1,V2", vendors.COUNT + ":" + string.Join(",", vendors.data.Select(x => x.Id)));
            var v = vendors.data[0];
            // The UDAT string 20240301 becomes a ModifiedDate of 1 March at midnight.
            Assert.Equal(("Ann", "a1", "a2", "123", "Lund", "SE", "5560001111", "735", day), (v.Name, v.Address1, v.Address2, v.PostCode, v.City, v.CountryId, v.OrganisationNumber, v.GLN, v.ModifiedDate));
            // With no date and no paging, sorting on UDAT descending returns all three vendors,
            // newest first.
            Assert.Equal(new[] { "V3", "V2", "V1" }, erp.Fetch.GetSyncVendors(filter: new BisonListFilter("UDAT", SortTypes.Desc, null, null)).data.Select(x => x.Id));

            // AB1 to AB3 become Description1 to Description3. APF, APL and APP become the package,
            // part-pallet and per-pallet quantities, PPL the pallet-placement quantity, and SPGR
            // the sub-culture id.
            var a = Assert.Single(erp.Fetch.GetSyncArticles(day).data);
            Assert.Equal(("A1", "d1", "d2", "d3", "ST", "T", "13", "14", "KG", 6, 20, 40, 1.5m, "SE", "EARLY", day),
                (a.Id, a.Description1, a.Description2, a.Description3, a.StockKeepingUnit, a.ArticleType, a.EAN13, a.EAN14, a.UnitOfMeasure, a.QuantityInPackage, a.QuantityPartPallets, a.QuantityPerPallet, a.QuantityOnPalletPlacement, a.CountryId, a.SubCultureId, a.ModifiedDate));
            var c = Assert.Single(erp.Fetch.GetSyncCultures(day).data);
            Assert.Equal(("POT", "Potatoes", day), (c.CultureId, c.Description, c.ModifiedDate));
            // The sub-culture read needs no arguments here. Its UDAT of "0" is not a date and maps
            // to DateTime.MinValue instead of failing.
            var s = Assert.Single(erp.Fetch.GetSyncSubCultures().data);
            Assert.Equal(("EARLY", "POT", "Early", DateTime.MinValue), (s.SubCultureId, s.CultureId, s.Description, s.ModifiedDate));
            // With both dates set to 1 March, the single WEB2612 link dated that day comes back.
            var av = Assert.Single(erp.Fetch.GetSyncArticleVendorConnections(day, day).data);
            Assert.Equal(("A1", "V1", day), (av.ArticleId, av.VendorId, av.ModifiedDate));
            var k = Assert.Single(erp.Fetch.GetSyncCustomers(day).data);
            Assert.Equal(("C1", "Shop", "a1", "a2", "123", "Lund", "SE", "t", "f", "e", "k", "m", day),
                (k.Id, k.Name, k.Address1, k.Address2, k.PostCode, k.City, k.CountryId, k.Phone, k.Fax, k.Email, k.Contact, k.VatRegistrationNumber, k.ModifiedDate));
        }
    }
}
