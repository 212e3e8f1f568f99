/*
 * Turns the filter's set fields into a query fragment of SLT_ parameters. ToString appends one
 * "&KEY=value" pair for each field that has a value, in a fixed order. It skips null or empty
 * strings, null dates, an All status and a null or empty article list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QualaTec.Erp.Service.FetchServices.Filters
{
	public class ProducePalletFilter
	{
		public string FreightDocumentNr { get; set; }

		public DateTime? FromDate { get; set; }

		public DateTime? ToDate { get; set; }
		public ProducePalletFilterStatus Status { get; set; }

		public string CultivationRound { get; set; }

		public string SSCC { get; set; }

		public string ContainerId { get; set; }

		public string Batch { get; set; }

		public string Culture { get; set; }

		public List<string> Articles { get; set; }

		/// <summary>
		/// Each pair begins with "&amp;", so any non-empty result also starts with "&amp;". A
		/// filter with nothing set returns an empty string.
		/// </summary>
		public override string ToString()
		{
			var result = String.Empty;

			if (!String.IsNullOrEmpty(FreightDocumentNr))
				result += "&SLT_FRNR=" + FreightDocumentNr;

			// Dates are written as eight digits, year, month and day, with the time of day
			// dropped.
			if (FromDate != null)
				result += "&SLT_DATF=" + FromDate.Value.ToString("yyyyMMdd");

			if (ToDate != null)
				result += "&SLT_DATT=" + ToDate.Value.ToString("yyyyMMdd");

			// Status is sent as its number, so Delivered gives "&SLT_STA=2". All means no status
			// parameter at all.
			if (Status != ProducePalletFilterStatus.All)
				result += "&SLT_STA=" + ((int)Status).ToString();

			if (!String.IsNullOrEmpty(SSCC))
				result += "&SLT_SSCC=" + SSCC;

			if (!String.IsNullOrEmpty(ContainerId))
				result += "&SLT_BNBR=" + ContainerId;

			if (!String.IsNullOrEmpty(Batch))
				result += "&SLT_BAR=" + Batch;

			if (Articles != null && Articles.Any())
			{
				// Articles are joined by single spaces, so "A1" and "B2" give "&SLT_AID=A1 B2".
				result += "&SLT_AID=" + string.Join(" ", Articles);
			}

			if (!string.IsNullOrEmpty(Culture))
				result += "&SLT_PGR=" + Culture;

			if (!String.IsNullOrEmpty(CultivationRound))
				result += "&SLT_GROW=" + CultivationRound;

			return result;
		}
	}
}
