/*
 * Builds a quality PDF fragment: SLT_LNR only for a non-empty VendorId, then SLT_DAT always. An
 * unset Date formats as 00010101.
 */
using System;

namespace QualaTec.Erp.Service.FetchServices.Filters
{
    public class QualityPdfDocumentFilter
    {
        public DateTime Date { get; set; }

        public string VendorId { get; set; }

        public override string ToString()
        {
            var result = String.Empty;
            if (!String.IsNullOrEmpty(VendorId))
            {
                result += "&SLT_LNR=" + VendorId;
            }
            result += "&SLT_DAT=" + Date.ToString("yyyyMMdd");
            return result;
        }
    }
}
