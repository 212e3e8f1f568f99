/*
 * Builds a freight document fragment. _limit appears only for a positive TakeLimit, and both dates
 * are always sent, with an unset one formatting as 00010101.
 */
using System;

namespace QualaTec.Erp.Service.FetchServices.Filters
{
	public class FreightDocumentFilter
	{
		public DateTime FromDate { get; set; }

		public DateTime ToDate { get; set; }

		public int TakeLimit { get; set; }

		public override string ToString()
		{
			var result = String.Empty;
			if (TakeLimit > 0)
				result += "&_limit=" + TakeLimit.ToString();
			result += "&SLT_DATF=" + FromDate.ToString("yyyyMMdd");
			result += "&SLT_DATT=" + ToDate.ToString("yyyyMMdd");
			return result;
		}
	}
}
