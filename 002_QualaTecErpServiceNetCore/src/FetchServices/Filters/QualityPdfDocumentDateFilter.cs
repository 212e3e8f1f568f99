/*
 * Builds a fragment holding SLT_LNR when VendorId is non-empty, and returns an empty string
 * otherwise.
 */
using System;

namespace QualaTec.Erp.Service.FetchServices.Filters
{
    public class QualityPdfDocumentDateFilter
    {
        public string VendorId { get; set; }

        public override string ToString()
        {
            var result = String.Empty;
            if (!String.IsNullOrEmpty(VendorId))
            {
                result += "&SLT_LNR=" + VendorId;
            }
            return result;
        }
    }
}
