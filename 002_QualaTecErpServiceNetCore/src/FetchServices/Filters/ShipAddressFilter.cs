/*
 * Builds a ship address fragment that always sends SLT_KNR and ADID, the latter without the SLT_
 * prefix. Null values become empty.
 */
using System;

namespace QualaTec.Erp.Service.FetchServices.Filters
{
    public class ShipAddressFilter
    {
        public string CustomerId { get; set; }
        public string Code { get; set; }

        public override string ToString()
        {
            var result = String.Empty;

            result += "&SLT_KNR=" + CustomerId;
            result += "&ADID=" + Code;
            return result;
        }
    }
}
