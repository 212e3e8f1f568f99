/*
 * Builds a freight line fragment that always sends SLT_LNR and SLT_PLN. Null values become empty
 * strings after the equals sign.
 */
using System;

namespace QualaTec.Erp.Service.FetchServices.Filters
{
    public class FreightDocumentLineFilter
    {
        public string VendorId { get; set; }

        public string FreightDocumentNumber { get; set; }

        public override string ToString()
        {
            var result = String.Empty;

            result += "&SLT_LNR=" + VendorId;
            result += "&SLT_PLN=" + FreightDocumentNumber;
            return result;
        }
    }
}
