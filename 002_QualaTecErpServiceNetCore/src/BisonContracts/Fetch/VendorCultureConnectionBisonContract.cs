/*
 * Holds the raw fields that VendorCultureConnectionContract copies one to one; ODL is a plain int,
 * and the values listed in its Description are not enforced.
 */
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class VendorCultureConnectionBisonContract
    {
		[Description("NAV: Culture Code")]
		public string PGR { get; set; }
		
		[Description("NAV: Culture name")]
		public string PGR_BEN { get; set; }
		
		[Description("NAV: Vendor No.")]
		public string LNR { get; set; }
		
		[Description("NAV: Vendor name")]
		public string LNR_BEN { get; set; }
		
		[Description("NAV: Growing Type (Optional 0,1,2 Konvensionell, EKO, Båda)")]
		public int ODL { get; set; }
	}
}
