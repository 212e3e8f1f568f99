/*
 * Holds the raw fields that VendorSubCultureConnectionContract copies one to one. Each row carries
 * both SPGR and PGR, and ODL is a plain int whose listed values are not checked.
 */
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class VendorSubCultureConnectionBisonContract
    {
		[Description("Sub Culture Code")]
		public string SPGR { get; set; }

        [Description("Culture Code")]
        public string PGR { get; set; }

		[Description("Sub Culture name")]
		public string SPGR_BEN { get; set; }
		
		[Description("Vendor No.")]
		public string LNR { get; set; }
		
		[Description("Vendor name")]
		public string LNR_BEN { get; set; }
		
		[Description("Growing Type (Optional 0,1,2 Konvensionell, EKO, Båda)")]
		public int ODL { get; set; }
	}
}
