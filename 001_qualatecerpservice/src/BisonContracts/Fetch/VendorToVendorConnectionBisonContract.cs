/*
 * Raw Bison vendor row holding LNR and NAMN, which VendorToVendorConnectionContract copies into
 * VendorId and VendorName.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class VendorToVendorConnectionBisonContract
    {
        [System.ComponentModel.DescriptionAttribute("Vendor Identification")]
        public string LNR { get; set; }
        [System.ComponentModel.DescriptionAttribute("Vendor Name")]
        public string NAMN { get; set; }
    }
}
