/*
 * Adds a row limit first, but only when TakeLimit is positive, then always adds both dates.
 * Because the dates are not nullable, an unset one is sent as 00010101.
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
            string retValue = string.Empty;
            if (this.TakeLimit > 0)
                retValue += "&_limit=" + this.TakeLimit.ToString();
            retValue += "&SLT_DATF=" + this.FromDate.ToString("yyyyMMdd");
            retValue += "&SLT_DATT=" + this.ToDate.ToString("yyyyMMdd");

            return retValue;
        }
    }
}
