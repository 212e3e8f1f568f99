/*
 * Checks VendorToVendorConnectionCacheManager. Entries are keyed by source vendor and expire after
 * the lifetime in seconds given to the constructor. An entry is refused when a connection names a
 * different source or has no vendor id. Clear empties the cache.
 */
using System;
using System.Linq;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.Caches;
using Xunit;

namespace QualaTec.Erp.Service.Tests
{
    public class VendorToVendorConnectionCacheTests
    {
        private static VendorToVendorConnectionContract Connection(string source, string vendor)
        {
            return new VendorToVendorConnectionContract(true) { SourceVendorId = source, VendorId = vendor };
        }

        [Fact]
        public void CacheKeepsConnectionsOfTheSourceVendorUntilValidTo()
        {
            var cache = new VendorToVendorConnectionCacheManager(60);
            cache.Clear();
            var now = new DateTime(2024, 5, 1, 12, 0, 0);

            Assert.True(cache.Add("5306", new[] { Connection("5306", "5306"), Connection("5306", "4074") }, now));
            // With a 60-second lifetime, an entry added at now is returned at 59 seconds and gone
            // at exactly 60. A key that was never added also gives null.
            Assert.Equal(new[] { "5306", "4074" }, cache.Get("5306", now.AddSeconds(59)).Select(x => x.VendorId));
            Assert.Null(cache.Get("5306", now.AddSeconds(60)));
            Assert.Null(cache.Get("4074", now));

            // A list that puts a 5306 connection under key 4074 is refused, as is a connection
            // with a null vendor id. Count then shows that only the first entry is held.
            Assert.False(cache.Add("4074", new[] { Connection("4074", "4074"), Connection("5306", "5306") }, now));
            Assert.False(cache.Add("4074", new[] { Connection("4074", null) }, now));
            Assert.Equal(1, cache.Count());

            cache.Clear();
            Assert.Null(cache.Get("5306", now));
        }
    }
}
