/*
 * Builds a purchase header fragment using plain LNR and TYP keys. TYP is sent as the enum's
 * integer only when that value is above zero.
 */
using QualaTec.Erp.Service.BisonContracts.Types;
using System;

namespace QualaTec.Erp.Service.FetchServices.Filters
{
	public class PurchaseInvOrderHeadersFilter
	{
		public string VendorId { get; set; }

		public PurchaseInvType PurchaseInvType { get; set; }

		public override string ToString()
		{
			var result = String.Empty;

			if (!String.IsNullOrEmpty(VendorId))
				result += "&LNR=" + VendorId;

			if (PurchaseInvType > 0)
				result += "&TYP=" + ((int)PurchaseInvType).ToString();

			return result;
		}
	}
}
