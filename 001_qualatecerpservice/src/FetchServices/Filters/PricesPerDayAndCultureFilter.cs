/*
 * Builds the price query fragment from up to five criteria, each added only when present: vendor,
 * the two dates as eight-digit year-month-day text, then culture and sub-culture. Nothing ties the
 * sub-culture to the culture, so either one can be sent alone.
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
            string toReturn = string.Empty;

            if (!string.IsNullOrEmpty(VendorId))
            {
                toReturn += "&SLT_LNR=" + VendorId;
            }
            if (FromDate.HasValue)
            {
                toReturn += "&SLT_DATF=" + FromDate.Value.ToString("yyyyMMdd");
            }
            if (ToDate.HasValue)
            {
                toReturn += "&SLT_DATT=" + ToDate.Value.ToString("yyyyMMdd");
            }
            // CultureId is sent under the same parameter name that the pallet and return shipment
            // filters use for their culture values.
            if (!string.IsNullOrEmpty(CultureId))
            {
                toReturn += "&SLT_PGR=" + CultureId;
            }
            if (!string.IsNullOrEmpty(SubCultureId))
            {
                toReturn += "&SLT_SPGR=" + SubCultureId;
            }

            return toReturn;
        }
    }
}
