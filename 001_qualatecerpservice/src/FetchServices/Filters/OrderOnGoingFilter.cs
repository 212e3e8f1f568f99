/*
 * Creates the ongoing-order query fragment in a fixed order: customer, from date, to date, limit.
 * Null dates, an empty customer id and a non-positive limit are each skipped, so with all four
 * unset the result is an empty string.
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
            string toReturn = string.Empty;

            if (!string.IsNullOrEmpty(CustomerId))
            {
                toReturn += "&SLT_KNR=" + CustomerId;
            }
            if (FromDate.HasValue)
            {
                toReturn += "&SLT_DATF=" + FromDate.Value.ToString("yyyyMMdd");
            }
            if (ToDate.HasValue)
            {
                toReturn += "&SLT_DATT=" + ToDate.Value.ToString("yyyyMMdd");
            }
            if (Limit > 0)
            {
                toReturn += "&LIMIT=" + Limit.ToString();
            }

            return toReturn;
        }
    }
}
