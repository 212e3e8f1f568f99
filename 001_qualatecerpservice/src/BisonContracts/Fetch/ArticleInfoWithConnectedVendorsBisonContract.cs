/*
 * Holds one article record from Bison together with its suppliers. Suppliers is typed object, so
 * whatever shape arrives is passed on as is; ArticleInfoWithConnectedVendorsContract copies it
 * into VendorsDynamic. VendorBisonContract is the per-supplier record that the nested Vendor class
 * reads.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch {
    public class ArticleInfoWithConnectedVendorsBisonContract {

        public ArticleInfoWithConnectedVendorsBisonContract() {
        }
        public string AID { get; set; }
        public string EAN13 { get; set; }
        public string AB1 { get; set; }
        public string AB2 { get; set; }
        public int APF { get; set; }
        public int APL { get; set; }
        public int APP { get; set; }
        public string LAID { get; set; }
        public decimal NPR { get; set; }
        public string PEH { get; set; }
        public decimal NTV { get; set; }
        public object Suppliers { get; set; }

        public class VendorBisonContract {
            public string LNR { get; set; }
            public string NAMN { get; set; }
        }
    }
}
