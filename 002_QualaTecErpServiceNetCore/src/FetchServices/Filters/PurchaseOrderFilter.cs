/*
 * Builds a purchase order fragment holding &LNR= plus VendorId, or an empty string when VendorId
 * is null or empty.
 */
using System;

namespace QualaTec.Erp.Service.FetchServices.Filters
{
    public class PurchaseOrderFilter
    {
        public string VendorId { get; set; }

        public override string ToString()
        {
            var result = String.Empty;

            if (!String.IsNullOrEmpty(VendorId))
                result += "&LNR=" + VendorId;

            return result;
        }
    }
}
