/*
 * Runs the test-mode ERP implementation through a sequence of posts and reads. A
 * TestErpFetchService and a TestErpPostService share one SharedTestMemory, so each post must be
 * visible to a later fetch read. AddDefaultTestSuites is called on the fetch side before anything
 * else, and the ids, batches and SSCCs used below come from the TestData classes. The steps cover
 * label orders, freight-document lines, ship addresses, transport orders, produced pallets and the
 * forecast post.
 */
using System;
using System.Linq;
using QualaTec.Erp.Service.BisonContracts.Fetch.Label;
using QualaTec.Erp.Service.BisonContracts.Post;
using QualaTec.Erp.Service.BisonContracts.Post.Address;
using QualaTec.Erp.Service.BisonContracts.Post.FreightDocument;
using QualaTec.Erp.Service.BisonContracts.Post.Label;
using QualaTec.Erp.Service.BisonContracts.Post.Transport;
using QualaTec.Erp.Service.FetchServices;
using QualaTec.Erp.Service.FetchServices.Filters;
using QualaTec.Erp.Service.PostServices;
using QualaTec.Erp.Service.TestData;
using QualaTec.Erp.Service.TestData.BaseRegister;
using Xunit;

namespace QualaTec.Erp.Service.Tests
{
    /// <summary>
    /// Membership of the TestMode xUnit collection, which TestModeReadTests shares, keeps the two
    /// classes from running in parallel.
    /// </summary>
    [Collection("TestMode")]
    public class TestModePostTests
    {
        [Fact]
        public void TestModePostsAreSeenByLaterReads()
        {
            var memory = new SharedTestMemory();
            var testFetch = new TestErpFetchService(memory);
            testFetch.AddDefaultTestSuites();
            IErpFetchService fetch = testFetch;
            IErpPostService post = new TestErpPostService(memory);
            string vendorId = TestVendors.TestVendorSolrilia.Id;

            // Order 1 gets the first flag, order 2 also gets the second through the printer call,
            // and UpdateLabelOrder(3, false, true) sets only the second flag of order 3. That
            // gives the expected pairs (true,false), (true,true) and (false,true).
            Assert.True(post.LabelOrderSetFetched(new[] { 1, 2 }).Success);
            post.LabelOrderSetPrinterFetched(new[] { 2 });
            post.UpdateLabelOrder(3, false, true);
            var orders = fetch.GetLabelOrders(vendorId, new[] { 1, 2, 3 }.ToList()).data;
            Assert.Equal(new[] { (true, false), (true, true), (false, true) }, orders.Select(x => (x.IsFetched, x.IsFetched2)));
            // An id with no label order, such as 999, throws a plain Exception.
            Assert.Throws<Exception>(() => post.LabelOrderSetFetched(new[] { 999 }));

            Assert.True(post.UpdateQuantityFreightDocumentLine(new UpdateQuantityFreightDocumentLineContract { LineNumber = 4, LineQuantity = 7 }).Success);
            Assert.Equal(7, fetch.GetFreightDocumentLines().data.Single(x => x.LineNo == 4).OrderQuantity);

            string customerId = TestCustomers.TestCustomerSolrilia.Id;
            // The id returned by the insert is used for both the update and the read, so the
            // rename must replace the name under the same id.
            string addressId = post.InsertShipAddress(new InsertShipAddressContract { Name = "New", City = "Lund", CustomerId = customerId }).Id;
            post.UpdateShipAddress(new UpdateShipAddressContract { Id = addressId, Name = "Renamed", City = "Lund", CustomerId = customerId });
            Assert.Equal("Renamed", fetch.GetShipAddress(new ShipAddressFilter { CustomerId = customerId, Code = addressId }).data.Name);

            int ongoing = fetch.GetOrdersOngoing().data.Count;
            // The new order's ReferenceId comes from ExternalDocumentNo. Its ToName is the renamed
            // address, so ToAddressCode is resolved through the shared ship addresses.
            post.InsertTransportOrder(new TransportOrderContract { FromAddressCode = TestShipAddresses.TestShipAddressSolrilia1.Id, ToAddressCode = addressId, ExternalDocumentNo = "EXT1", OrderQuantity = 4 });
            var order = fetch.GetOrdersOngoing().data;
            Assert.Equal(ongoing + 1, order.Count);
            Assert.Equal(("EXT1", "Renamed"), (order.Last().ReferenceId, order.Last().ToName));

            // After the update for batch 123462, exactly one Storage pallet of that batch is
            // readable for the vendor, and it carries the Dole contract article.
            post.PalletInformationUpdate(new PalletInformationUpdateContract { BatchNumber = "123462", Quantity = 24, GrossWeight = 240 });
            var produced = fetch.GetProducedPallets(vendorId, null, new ProducePalletFilter { Batch = "123462", Status = ProducePalletFilterStatus.Storage }).data.Single();
            Assert.Equal(TestArticles.TestArticleContractDole.Id, produced.ArticleId);

            // The SSCC is the RutaBaga template SSCC with 01 appended. Deleting it with reason 900
            // leaves the pallet readable, with status Removed and cause Discarded.
            string sscc = TestProducePallets.TemplateRutaBaga.SSCC + "01";
            Assert.True(post.DeleteProducedPallet(new ProducePalletDeleteContract { SSCC = sscc, ReasonId = "900" }).Success);
            var deleted = fetch.GetProducedPallets(vendorId, null, new ProducePalletFilter { SSCC = sscc }).data.Single();
            Assert.Equal((ProducePalletStatus.Removed, "Discarded"), (deleted.Status, deleted.RemovedCause));

            // The forecast post only has to return a non-null reply.
            Assert.NotNull(post.PostForecast(new ForecastPostContract()));
        }
    }
}
