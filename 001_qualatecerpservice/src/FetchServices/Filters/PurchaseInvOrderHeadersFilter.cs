/*
 * Builds the vendor and invoice type parameters, each only when set. The type is sent as its
 * integer value, and only when that value is above zero, so zero and negative values add nothing.
 */
using QualaTec.Erp.Service.BisonContracts.Types;

namespace QualaTec.Erp.Service.FetchServices.Filters
{
    public class PurchaseInvOrderHeadersFilter
    {
        public string VendorId { get; set; }
        public PurchaseInvType PurchaseInvType { get; set; }

        public override string ToString()
        {
            string toReturn = string.Empty;

            if (!string.IsNullOrEmpty(VendorId))
            {
                toReturn += "&LNR=" + VendorId;
            }
            if ((int)PurchaseInvType > 0)
            {
                toReturn += "&TYP=" + ((int)PurchaseInvType).ToString();
            }

            return toReturn;
        }
    }
}
