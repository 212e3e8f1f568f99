/*
 * Builds an ongoing order fragment. It sends SLT_KNR for a non-empty customer, SLT_DATF and
 * SLT_DATT for set dates, and LIMIT only when Limit is positive.
 */
using System;

namespace QualaTec.Erp.Service.FetchServices.Filters
{
    public class OrderOnGoingFilter
    {
        public string CustomerId { get; set; }

        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public int Limit { get; set; }

        public override string ToString()
        {
            var result = String.Empty;
            if (!String.IsNullOrEmpty(CustomerId))
                result += "&SLT_KNR=" + CustomerId;
            // Dates format as eight digits, year, month and day, without separators.
            if (FromDate != null)
                result += "&SLT_DATF=" + FromDate.Value.ToString("yyyyMMdd");
            if (ToDate != null)
                result += "&SLT_DATT=" + ToDate.Value.ToString("yyyyMMdd");
            if (Limit > 0)
                result += "&LIMIT=" + Limit.ToString();

            return result;

        }
    }
}
