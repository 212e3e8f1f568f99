/*
 * Order header and lines as a caller supplies them, before CustomerOrderWithLinesPostBisonContract
 * copies them into its short-named fields. The constructor starts Lines as an empty list, so a
 * fresh instance never hands that copying loop a null.
 */
using System;
using System.Collections.Generic;

namespace QualaTec.Erp.Service.BisonContracts.Post
{
	public class CustomerOrderWithLinesPostContract
	{
		public CustomerOrderWithLinesPostContract()
		{
			Lines = new List<LinePostContract>();
		}
		public string CustomerId { get; set; }
		public DateTime DeliveryDate { get; set; }
		public string YourReference { get; set; }

		// EBNR
		public string YourOrderNumber { get; set; }
		public string Marking { get; set; }
		public int ExternalOrderId { get; set; }
		public string StoreId { get; set; }
		public List<LinePostContract> Lines { get; set; }
		public bool Parked { get; set; }
	}
}
