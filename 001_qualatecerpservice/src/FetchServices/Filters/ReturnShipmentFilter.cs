/*
 * Builds the return shipment query fragment in the order vendor, from date, to date, culture code,
 * skipping each value that is empty or absent. Dates become eight-digit year-month-day text, and
 * the culture code is sent under the same parameter name the pallet filter uses for its culture.
 */
using System;

namespace QualaTec.Erp.Service.FetchServices.Filters
{
    public class ReturnShipmentFilter
    {
        public string VendorId { get; set; }
        public string CultureCode { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }

        public override string ToString()
        {
            string toReturn = string.Empty;

            if (!string.IsNullOrEmpty(VendorId))
            {
                toReturn += "&SLT_LNR=" + VendorId;
            }

            if (this.FromDate.HasValue)
            {
                toReturn += "&SLT_DATF=" + this.FromDate.Value.ToString("yyyyMMdd");
            }
            if (this.ToDate.HasValue)
            {
                toReturn += "&SLT_DATT=" + this.ToDate.Value.ToString("yyyyMMdd");
            }
            if (!string.IsNullOrEmpty(CultureCode))
            {
                toReturn += "&SLT_PGR=" + CultureCode;
            }

            return toReturn;
        }
    }
}
