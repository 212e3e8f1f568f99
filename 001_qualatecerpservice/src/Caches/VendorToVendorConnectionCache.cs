/*
 * One cache entry: the connections found for a single source vendor, and the moment after which
 * the manager treats them as expired. The constructor starts the list empty.
 */
using QualaTec.Erp.Service.BisonContracts.Fetch;
using System;
using System.Collections.Generic;

namespace QualaTec.Erp.Service.Caches
{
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
