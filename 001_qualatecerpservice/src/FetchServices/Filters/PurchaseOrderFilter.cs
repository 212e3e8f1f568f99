/*
 * Returns the vendor parameter when VendorId is non-empty, and an empty string otherwise.
 */
namespace QualaTec.Erp.Service.FetchServices.Filters
{

    public class PurchaseOrderFilter
    {
        public string VendorId { get; set; }


        public override string ToString()
        {
            string toReturn = string.Empty;

            if (!string.IsNullOrEmpty(VendorId))
            {
                toReturn += "&LNR=" + VendorId;
            }

            return toReturn;
        }
    }
}
