/*
 * Keeps vendor-to-vendor connection lists in memory, one entry per source vendor id. The entry
 * list, its lock and the lifetime in seconds are all static, so every manager instance shares the
 * same entries. Each new instance also resets the lifetime that later Add calls use. Add validates
 * a list and replaces that vendor's entry; Get returns the entry's list until its ValidTo passes,
 * then null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using System.Threading;

namespace QualaTec.Erp.Service.Caches
{
    /// <summary>
    /// Use a cache in order to save execution time
    /// Instead of db calls
    /// </summary>
	public class VendorToVendorConnectionCacheManager
    {
		static readonly List<VendorToVendorConnectionCache> VendorToVendorConnectionsCaches = new List<VendorToVendorConnectionCache>();
		static readonly object LockObject = new object();
		private static int _ValidInSeconds;

        public VendorToVendorConnectionCacheManager(int validInSeconds)
		{
			_ValidInSeconds = validInSeconds;
		}

		//Metod will return null if there is no "Valid" data according to the "ValidTo" Flag.
		public IEnumerable<VendorToVendorConnectionContract> Get(string sourceVendorId, DateTime now)
		{
			VendorToVendorConnectionCache vendorToVendorConnectionCache;
			lock (LockObject)
			{
				vendorToVendorConnectionCache = VendorToVendorConnectionsCaches.FirstOrDefault(x => x.SourceVendorId == sourceVendorId);
			}
			// ValidTo must be strictly later than now. With a 60-second lifetime, an entry added
			// at second 0 is returned before second 60 and gives null at exactly 60; expired
			// entries stay until replaced or cleared.
			if (vendorToVendorConnectionCache != null && vendorToVendorConnectionCache.ValidTo > now)
			{
				return vendorToVendorConnectionCache.VendorConnections;
			}
			return null;
		}

		/// <summary>
		/// Returns false and leaves the cache untouched when validation fails. An empty sequence
		/// passes, so Get later returns an empty list rather than null.
		/// </summary>
		public bool Add(string sourceVendorId, IEnumerable<VendorToVendorConnectionContract> vendorToVendorConnections, DateTime now)
		{
			if (!Validate(sourceVendorId, vendorToVendorConnections))
            {
                return false;
            }

            // Multithreading: Lock the thread to allow only one thread to 
            // manipulating the same objects at the same time
			lock (LockObject)
			{
				var tmpVendorToVendorConnectionCache = VendorToVendorConnectionsCaches.FirstOrDefault(x => x.SourceVendorId == sourceVendorId);
				if (tmpVendorToVendorConnectionCache != null)
				{
					VendorToVendorConnectionsCaches.Remove(tmpVendorToVendorConnectionCache);
				}

				VendorToVendorConnectionsCaches.Add(new VendorToVendorConnectionCache
				{
					SourceVendorId = sourceVendorId,
					VendorConnections = vendorToVendorConnections.ToList(),
					ValidTo = now.AddSeconds(_ValidInSeconds)
				});
			}
			return true;
		}

        /// <summary>
        /// Fails on an empty vendor id, a null sequence, or any connection with an empty source or
        /// vendor id. It also fails when a connection's source differs from sourceVendorId beyond
        /// letter case; "v1" matches "V1".
        /// </summary>
        private bool Validate(string sourceVendorId, IEnumerable<VendorToVendorConnectionContract> vendorToVendorConnections)
        {
            if (string.IsNullOrEmpty(sourceVendorId))
            {
                return false;
            }

            if (vendorToVendorConnections == null)
            {
                return false;
            }

            foreach (var connection in vendorToVendorConnections)
            {
                if (string.IsNullOrEmpty(connection.SourceVendorId))
                    return false;

                if (sourceVendorId.ToLower() != connection.SourceVendorId.ToLower())
                    return false;

                if (string.IsNullOrEmpty(connection.VendorId))
                    return false;
            }

            return true;
        }

		public void Clear()
		{
			lock (LockObject)
			{
				VendorToVendorConnectionsCaches.Clear();
			}
		}

		public int Count()
		{
			lock (LockObject)
			{
				return VendorToVendorConnectionsCaches.Count();
			}
		}
	}
}
