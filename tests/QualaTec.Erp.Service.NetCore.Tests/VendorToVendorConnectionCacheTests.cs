/*
 * Checks the vendor-to-vendor connection cache: entries added for a source vendor are returned
 * until their lifetime ends or Clear runs, and a list whose connections name another source vendor
 * is refused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.Caches;
using QualaTec.Erp.Service.TestData.BaseRegister;
using Xunit;

namespace QualaTec.Erp.Service.NetCore.Tests
{
    public class VendorToVendorConnectionCacheTests
    {
        static readonly DateTime Now = new DateTime(2024, 5, 1, 12, 0, 0);
        static readonly string Source = TestVendors.TestVendorEllenholmVadensjoDole.Id;

        [Fact]
        public void KeepsConnectionsWhileValidUntilExpiryOrClear()
        {
            // The 60 given here acts as the lifetime in seconds: a read 59 seconds after adding
            // still hits and a read at 60 seconds returns null.
            var cache = new VendorToVendorConnectionCacheManager(60);
            cache.Clear();
            var connections = TestVendors.GetAllVendorToVendorConnections().Where(x => x.SourceVendorId == Source).ToList();

            Assert.True(cache.Add(Source, connections, Now));
            Assert.Equal(connections.Select(x => x.VendorId), cache.Get(Source, Now.AddSeconds(59)).Select(x => x.VendorId));
            Assert.Null(cache.Get(Source, Now.AddSeconds(60)));

            cache.Clear();
            Assert.Equal(0, cache.Count());
            Assert.Null(cache.Get(Source, Now));
        }

        [Fact]
        public void RefusesConnectionsOfAnotherSourceVendor()
        {
            var cache = new VendorToVendorConnectionCacheManager(60);
            cache.Clear();
            var foreign = new List<VendorToVendorConnectionContract> { new VendorToVendorConnectionContract(true) { SourceVendorId = "OTHER", VendorId = "V1" } };

            // Add returns false and stores nothing, so the later Get is null.
            Assert.False(cache.Add(Source, foreign, Now));
            Assert.Null(cache.Get(Source, Now));
        }
    }
}
