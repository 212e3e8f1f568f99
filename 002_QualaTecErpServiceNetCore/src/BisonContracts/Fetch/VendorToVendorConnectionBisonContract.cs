/*
 * Holds the raw LNR and NAMN strings that VendorToVendorConnectionContract copies into VendorId
 * and VendorName.
 */
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class VendorToVendorConnectionBisonContract
    {
        [Description("Vendor Identification")]
        public string LNR { get; set; }

        [Description("Vendor Name")]
        public string NAMN { get; set; }

    }
}
