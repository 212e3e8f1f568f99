/*
 * Runs the in-memory test mode end to end. Wire builds a fetch service and a post service over one
 * SharedTestMemory, so changes made through post show up in later fetch calls. The first test
 * checks reads over several record families and then that posts change what those reads return.
 * The second checks that label order posts reject an id the memory does not hold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QualaTec.Erp.Service.BisonContracts.Fetch.Label;
using QualaTec.Erp.Service.BisonContracts.Post.Address;
using QualaTec.Erp.Service.BisonContracts.Post.FreightDocument;
using QualaTec.Erp.Service.BisonContracts.Post.Label;
using QualaTec.Erp.Service.BisonContracts.Types;
using QualaTec.Erp.Service.Data;
using QualaTec.Erp.Service.FetchServices;
using QualaTec.Erp.Service.FetchServices.Filters;
using QualaTec.Erp.Service.PostServices;
using QualaTec.Erp.Service.TestData;
using QualaTec.Erp.Service.TestData.BaseRegister;
using Xunit;

namespace QualaTec.Erp.Service.NetCore.Tests
{
    public class TestModeTests
    {
        /// <summary>
        /// Both services get the same SharedTestMemory instance, and every assertion after a post
        /// relies on that sharing. The default suites are added before any call so the reads find
        /// data.
        /// </summary>
        static (BisonTestFetchService fetch, TestPostService post) Wire()
        {
            var memory = new SharedTestMemory();
            var fetch = new BisonTestFetchService(memory);
            fetch.AddDefaultTestSuites();
            return (fetch, new TestPostService(memory));
        }

        [Fact]
        public void ReadsAcrossFamiliesAndSeesPostsInLaterReads()
        {
            var (fetch, post) = Wire();

            // With start 1 and 2 the page holds the entries at positions 1 and 2 of the vendor
            // list, which the expected ids take straight from TestVendors.
            var vendors = fetch.GetVendors(filter: new BisonListFilter(null, SortTypes.Asc, 1, 2));
            Assert.Equal(new[] { TestVendors.GetAll()[1].Id, TestVendors.GetAll()[2].Id }, vendors.data.Select(x => x.Id));
            var solrilia = TestVendors.TestVendorSolrilia.Id;
            Assert.Equal(solrilia, fetch.GetVendorToVendorConnections(solrilia).data.Single().VendorId);

            var openInHouse = new LabelOrderFilter { LabelOrderType = LabelOrderType.InHouse };
            // Open in-house orders start as 6, 7, 8 and 9; the posts below take away all but 9.
            Assert.Equal(new[] { 6, 7, 8, 9 }, fetch.GetLabelOrders(null, openInHouse).data.Select(x => x.Id));
            var docNo = TestFreightDocuments.SolriliaOctoberFirst.FreightDocumentNumber;
            Assert.Equal(docNo, fetch.GetFreightDocument(docNo).data.FreightDocumentNumber);
            var lineFilter = new FreightDocumentLineFilter { FreightDocumentNumber = docNo };
            Assert.Equal(new[] { 1, 2 }, fetch.GetFreightDocumentLines(null, lineFilter).data.Select(x => x.LineNo));
            var sscc = fetch.GetProducedPallets(null, null, new ProducePalletFilter { Status = ProducePalletFilterStatus.Storage }).data.First().SSCC;

            // Order 7 is only marked fetched, 6 is marked fetched and printer fetched, and 8 gets
            // both flags through UpdateLabelOrder. The filter with both flags set therefore
            // returns 6 and 8 but not 7.
            post.LabelOrderSetFetched(new List<int> { 6, 7 });
            post.LabelOrderSetPrinterFetched(new List<int> { 6 });
            post.UpdateLabelOrder(8, true, true);
            Assert.Equal(new[] { 9 }, fetch.GetLabelOrders(null, openInHouse).data.Select(x => x.Id));
            var printerFetched = new LabelOrderFilter { LabelOrderType = LabelOrderType.InHouse, IsFetched = true, IsFetched2 = true };
            Assert.Equal(new[] { 6, 8 }, fetch.GetLabelOrders(null, printerFetched).data.Select(x => x.Id));

            post.UpdateQuantityFreightDocumentLine(new UpdateQuantityFreightDocumentLineContract { LineNumber = 2, LineQuantity = 9 });
            Assert.Equal(9, fetch.GetFreightDocumentLines(null, lineFilter).data.Single(x => x.LineNo == 2).OrderQuantity);

            var customer = TestCustomers.TestCustomerSolrilia.Id;
            var newId = post.InsertShipAddress(new InsertShipAddressContract { Name = "Dock 3", City = "Lund", CustomerId = customer }).Id;
            Assert.Equal("Dock 3", fetch.GetShipAddress(new ShipAddressFilter { CustomerId = customer, Code = newId }).data.Name);
            // The count of 3 includes the address just inserted.
            Assert.Equal(3, fetch.GetShipAddresses(customer).COUNT);

            // After a delete with the Discarded reason the pallet can still be read by its SSCC,
            // with status Removed and the reason text as cause.
            post.DeleteProducedPallet(new ProducePalletDeleteContract { SSCC = sscc, ReasonId = TestDeleteProducedPalletsReasons.Discarded.Id });
            var pallet = fetch.GetProducedPallets(null, null, new ProducePalletFilter { SSCC = sscc }).data.Single();
            Assert.Equal((ProducePalletStatus.Removed, "Discarded"), (pallet.Status, pallet.RemovedCause));
        }

        [Fact]
        public void UnknownLabelOrderIdEndsInException()
        {
            var (_, post) = Wire();

            // Assert.Throws matches the exact type, so these calls must throw Exception itself,
            // not a subclass.
            Assert.Throws<Exception>(() => post.LabelOrderSetFetched(new List<int> { 999 }));
            Assert.Throws<Exception>(() => post.UpdateLabelOrder(999, true, false));
        }
    }
}
