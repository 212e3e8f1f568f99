/*
 * Builds a return shipment fragment from optional vendor, date range and culture keys, skipping
 * empty strings and null dates. CultureCode is sent under SLT_PGR, the same key the prices filter
 * uses for CultureId. Dates format as eight digits without separators.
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
            var result = String.Empty;
            if (!String.IsNullOrEmpty(VendorId))
                result += "&SLT_LNR=" + VendorId;
            if (FromDate != null)
                result += "&SLT_DATF=" + FromDate.Value.ToString("yyyyMMdd");
            if (ToDate != null)
                result += "&SLT_DATT=" + ToDate.Value.ToString("yyyyMMdd");
            if (!String.IsNullOrEmpty(CultureCode))
                result += "&SLT_PGR=" + CultureCode;
            return result;
        }
    }
}
