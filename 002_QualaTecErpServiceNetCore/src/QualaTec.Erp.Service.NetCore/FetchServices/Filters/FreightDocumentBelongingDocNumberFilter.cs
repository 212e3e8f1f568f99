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

			result += "&SLT_=" + BelongToFreightHeaderNo;
			result += "&SLT_=" + VendorId;
			return result;
		}
	}
}
