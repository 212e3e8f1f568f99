/*
 * Builds a price fragment from up to five optional keys: vendor, date range, CultureId as SLT_PGR
 * and SubCultureId as SLT_SPGR. Empty strings and null dates are left out, so with only VendorId
 * 12 set the result is &SLT_LNR=12.
 */
using System;

namespace QualaTec.Erp.Service.FetchServices.Filters
{
	public class PricesPerDayAndCultureFilter
	{
		public string VendorId { get; set; }

		public DateTime? FromDate { get; set; }

		public DateTime? ToDate { get; set; }

		public string CultureId { get; set; }

		public string SubCultureId { get; set; }

		public override string ToString()
		{
			var result = String.Empty;
			if (!String.IsNullOrEmpty(VendorId))
				result += "&SLT_LNR=" + VendorId;
			if (FromDate != null)
				result += "&SLT_DATF=" + FromDate.Value.ToString("yyyyMMdd");
			if (ToDate != null)
				result += "&SLT_DATT=" + ToDate.Value.ToString("yyyyMMdd");
			if (!String.IsNullOrEmpty(CultureId))
				result += "&SLT_PGR=" + CultureId;
			if (!String.IsNullOrEmpty(SubCultureId))
				result += "&SLT_SPGR=" + SubCultureId;
			return result;
		}
	}
}
