/*
 * Returns the vendor parameter when VendorId is non-empty; otherwise it returns an empty string,
 * since there are no other criteria.
 */
namespace QualaTec.Erp.Service.FetchServices.Filters
{
    public class FreightPdfDocumentDateFilter
    {
        public string VendorId { get; set; }

        public override string ToString()
        {
            string toReturn = string.Empty;
            if (!string.IsNullOrEmpty(VendorId))
            {
                toReturn += "&SLT_LNR=" + VendorId;
            }

            return toReturn;
        }
    }
}
