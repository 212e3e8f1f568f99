/*
 * Reads each family of the test-mode fetch service from its default test data. The families are
 * countries with paging, articles by id and by culture, label orders by vendor and type, freight
 * documents and lines, produced pallets by status and batch, sync vendors by date, and the vendor
 * list of a tenant-specific instance. The counts asserted are those of the default test suites,
 * and each test builds its own SharedTestMemory.
 */
using System;
using System.Linq;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.BisonContracts.Fetch.Label;
using QualaTec.Erp.Service.BisonContracts.Types;
using QualaTec.Erp.Service.Data;
using QualaTec.Erp.Service.FetchServices;
using QualaTec.Erp.Service.FetchServices.Filters;
using QualaTec.Erp.Service.TestData;
using QualaTec.Erp.Service.TestData.BaseRegister;
using QualaTec.Erp.Service.TestData.Sync;
using Xunit;

namespace QualaTec.Erp.Service.Tests
{
    [Collection("TestMode")]
    public class TestModeReadTests
    {
        [Fact]
        public void TestModeReadsAcrossTheFamilies()
        {
            var testFetch = new TestErpFetchService(new SharedTestMemory());
            testFetch.AddDefaultTestSuites();
            IErpFetchService fetch = testFetch;

            var allCountries = fetch.GetCountries(null).data;
            // Start 1 with limit 2 must return the same ids as Skip(1).Take(2) over the unfiltered
            // list.
            var page = fetch.GetCountries(new BisonListFilter("Id", SortTypes.Asc, 1, 2)).data;
            Assert.Equal(allCountries.Skip(1).Take(2).Select(x => x.Id), page.Select(x => x.Id));
            Assert.Equal(TestArticles.TestArticleContractDole.Name, fetch.GetArticle(TestArticles.TestArticleContractDole.Id).data.Name);
            string rutaBaga = TestCultures.TestCultureRutaBaga.Id;
            // A RutaBaga link to another vendor is added before the culture-filtered read. That
            // read must return as many articles as carry the RutaBaga CultureId in the full list.
            testFetch.AddVendorCultureConnections(new[] { new VendorCultureConnectionContract(true) { CultureId = rutaBaga, VendorId = TestVendors.TestVendorAlfredPedersen.Id } });
            Assert.Equal(fetch.GetArticles().data.Count(x => x.CultureId == rutaBaga), fetch.GetArticles(null, rutaBaga).data.Count);

            string vendorId = TestVendors.TestVendorSolrilia.Id;
            // For today's date range, Solrilia has 11 label orders and Alfred Pedersen has none.
            Assert.Equal(11, fetch.GetLabelOrders(vendorId, false, OrderOriginType.NoFilter, DateTime.Today, DateTime.Today).data.Count);
            Assert.Empty(fetch.GetLabelOrders(TestVendors.TestVendorAlfredPedersen.Id, false, OrderOriginType.NoFilter, DateTime.Today, DateTime.Today).data);
            // With no vendor given, the InHouse type filter yields orders 6, 7, 8 and 9 in that
            // order.
            var inHouse = fetch.GetLabelOrders(null, new LabelOrderFilter { LabelOrderType = LabelOrderType.InHouse }).data;
            Assert.Equal(new[] { 6, 7, 8, 9 }, inHouse.Select(x => x.Id));

            string docNo = TestFreightDocuments.SolriliaOctoberFirst.FreightDocumentNumber;
            Assert.Equal(2, fetch.GetFreightDocuments().data.Count);
            Assert.Equal(TestVendors.TestVendorSolrilia.Id, fetch.GetFreightDocument(docNo).data.SenderNo);
            Assert.Equal(new[] { 1, 2 }, fetch.GetFreightDocumentLines(null, new FreightDocumentLineFilter { FreightDocumentNumber = docNo }).data.Select(x => x.LineNo));

            // All 13 removed pallets of Solrilia carry status Removed, and batch 29380705 matches
            // exactly one pallet.
            var removed = fetch.GetProducedPallets(vendorId, null, new ProducePalletFilter { Status = ProducePalletFilterStatus.Removed }).data;
            Assert.Equal(13, removed.Count);
            Assert.All(removed, x => Assert.Equal(ProducePalletStatus.Removed, x.Status));
            Assert.Single(fetch.GetProducedPallets(vendorId, null, new ProducePalletFilter { Batch = "29380705" }).data);

            var from = TestSyncVendors.Now.AddDays(-10);
            // Of the vendors modified within ten days before TestSyncVendors.Now, NbrOfRows
            // reports 11 and limit 5 returns five, each dated on or after the start.
            var syncVendors = fetch.GetSyncVendors(from, null, new BisonListFilter(null, SortTypes.Asc, 0, 5));
            Assert.Equal(5, syncVendors.data.Count);
            Assert.Equal(11, syncVendors.NbrOfRows);
            Assert.All(syncVendors.data, x => Assert.True(x.ModifiedDate >= from));

            // A fetch service built with true and the MiriTec tenant name returns the
            // TestMGVendors ids in the same order.
            IErpFetchService miriTec = new TestErpFetchService(new SharedTestMemory(), true, "MG_VPBase_Tenant_MiriTec");
            Assert.Equal(TestMGVendors.GetAll().Select(x => x.Id), miriTec.GetVendors().data.Select(x => x.Id));
        }
    }
}
