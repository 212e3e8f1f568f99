/*
 * Builds a fragment that always sends SLT_FRNR and SLT_LNR. A null value concatenates as empty,
 * which leaves the key with no value.
 */
using System;

namespace QualaTec.Erp.Service.FetchServices.Filters
{
	public class FreightDocumentBelongingDocNumberFilter
	{
		public string BelongToFreightHeaderNo { get; set; }
		public string VendorId { get; set; }

		public override string ToString()
		{
			var result = String.Empty;

			result += "&SLT_FRNR=" + BelongToFreightHeaderNo;
			result += "&SLT_LNR=" + VendorId;
			return result;
		}
	}
}
