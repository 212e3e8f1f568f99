/*
 * Order header and lines in the shape GalnorenCustomerOrderWithLinesPostBisonContract reads. Its
 * lines also carry a vendor id and an order type, and the constructor starts Lines empty, so a
 * fresh instance converts to an order with no lines.
 */
using System;
using System.Collections.Generic;

namespace QualaTec.Erp.Service.BisonContracts.Post
{
	public class GalnorenCustomerOrderWithLinesPostContract
	{
		public GalnorenCustomerOrderWithLinesPostContract()
		{
			Lines = new List<GalnorenLinePostContract>();
		}
		public string CustomerId { get; set; }
		public DateTime DeliveryDate { get; set; }
		public string YourReference { get; set; }

		// EBNR
		public string YourOrderNumber { get; set; }
		public string Marking { get; set; }
		public int ExternalOrderId { get; set; }
		public string StoreId { get; set; }
		public List<GalnorenLinePostContract> Lines { get; set; }
		public bool Parked { get; set; }
	}
}
