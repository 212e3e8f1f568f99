/*
 * Adds the vendor parameter only when VendorId is set, but always adds the single date, so an
 * unset Date goes out as 00010101.
 */
using System;

namespace QualaTec.Erp.Service.FetchServices.Filters
{
    public class FreightPdfDocumentFilter
    {
        public DateTime Date { get; set; }

        public string VendorId { get; set; }

        public override string ToString()
        {
            string toReturn = string.Empty;
            if (!string.IsNullOrEmpty(VendorId))
            {
                toReturn += "&SLT_LNR=" + VendorId;
            }

            toReturn += "&SLT_DAT=" + Date.ToString("yyyyMMdd");

            return toReturn;
        }
    }
}
