/*
 * Keeps short-lived lists of vendor connections in memory, one list per source vendor. Add
 * validates a list, replaces any entry for the same source vendor and stamps it with an expiry of
 * now plus the configured seconds. Get returns the list only while that expiry lies after the
 * caller's now. The list, lock and lifetime are static, so every manager instance shares one
 * cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QualaTec.Erp.Service.BisonContracts.Fetch;

// ReSharper disable once CheckNamespace
namespace QualaTec.Erp.Service.Caches
{
	public class VendorToVendorConnectionCacheManager
	{
		private static readonly List<VendorToVendorConnectionCache> VendorToVendorConnectionsCaches = new List<VendorToVendorConnectionCache>();
		private static int _ValidInSeconds;
		private static readonly object LockObject = new object();

		/// <summary>
		/// Writes the shared static lifetime, so constructing another manager changes the lifetime
		/// used by later Add calls on all instances.
		/// </summary>
		public VendorToVendorConnectionCacheManager(int validInSeconds)
		{
			_ValidInSeconds = validInSeconds;
		}

		public IEnumerable<VendorToVendorConnectionContract> Get(string sourceVendorId,
			DateTime now)
		{
			VendorToVendorConnectionCache currentCache;
			lock (LockObject)
			{
				// Lookup uses ordinal equality, so source IDs that differ only in case are
				// separate entries.
				currentCache = VendorToVendorConnectionsCaches.FirstOrDefault(
					x => x.SourceVendorId == sourceVendorId);
			}
			if (currentCache != null)
			{
				// Expiry is strict. With a 300-second lifetime and Add at second 0, ValidTo is
				// second 300, and a Get at second 300 returns null. Expired entries stay in the
				// list until replaced or cleared.
				if (currentCache.ValidTo > now)
				{
					return currentCache.VendorConnections;
				}
			}

			return null;
		}

		public bool Add(string sourceVendorId,
			IEnumerable<VendorToVendorConnectionContract> vendorToVendorConnections,
			DateTime now)
		{
			if (!Validate(sourceVendorId, vendorToVendorConnections))
				return false;

			lock (LockObject)
			{
				VendorToVendorConnectionCache currentCache = VendorToVendorConnectionsCaches.FirstOrDefault(
					x => x.SourceVendorId == sourceVendorId);
				if (currentCache != null)
				{
					VendorToVendorConnectionsCaches.Remove(currentCache);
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

		private bool Validate(
			string sourceVendorId,
			IEnumerable<VendorToVendorConnectionContract> vendorToVendorConnections
		)
		{
			if (string.IsNullOrEmpty(sourceVendorId))
				return false;
			if (vendorToVendorConnections == null)
				return false;
			// An empty list passes validation, so an empty connection set can be cached. A
			// connection with a null SourceVendorId already fails the case-insensitive comparison.
			foreach (var vendorToVendorConnection in vendorToVendorConnections)
			{
				if (!sourceVendorId.Equals(vendorToVendorConnection.SourceVendorId,
					StringComparison.InvariantCultureIgnoreCase))
				{
					return false;
				}

				if (string.IsNullOrEmpty(vendorToVendorConnection.SourceVendorId))
					return false;
				if (string.IsNullOrEmpty(vendorToVendorConnection.VendorId))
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

	public class VendorToVendorConnectionCache
	{
		public VendorToVendorConnectionCache()
		{
			VendorConnections = new List<VendorToVendorConnectionContract>();
		}

		public string SourceVendorId { get; set; }
		public List<VendorToVendorConnectionContract> VendorConnections { get; set; }
		public DateTime ValidTo { get; set; }
	}
}
