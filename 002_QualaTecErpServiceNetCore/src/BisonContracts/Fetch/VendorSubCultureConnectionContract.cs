/*
 * Copies a VendorSubCultureConnectionBisonContract into named properties without conversion. Both
 * the SPGR code and the PGR code are kept, so a row identifies its sub culture and its culture.
 * The bool constructor throws unless passed true, which leaves every property at null or zero.
 */
using System;
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
	public class VendorSubCultureConnectionContract
	{
		#region Constructor
		public VendorSubCultureConnectionContract(VendorSubCultureConnectionBisonContract bisonContract)
		{
			SubCultureId = bisonContract.SPGR;
			SubCultureName = bisonContract.SPGR_BEN;
			VendorId = bisonContract.LNR;
			VendorName = bisonContract.LNR_BEN;
			// ODL passes through as any int; GrowingType is not limited to the values its
			// Description lists.
			GrowingType = bisonContract.ODL;
			CultureId = bisonContract.PGR;
		}
		public VendorSubCultureConnectionContract(bool isUsedOnlyForTesting = false)
		{
			if (!isUsedOnlyForTesting)
			{
				throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
			}
		}
		#endregion

		#region Information
		[Description("Bison: PGR - NAV: Culture Code")]
		public string CultureId { get; set; }

		[Description("Bison: SPGR - NAV: Culture Code")]
		public string SubCultureId { get; set; }

		[Description("Bison: SPGR_BEN - NAV: Culture name")]
		public string SubCultureName { get; set; }

		[Description("Bison: LNR - NAV: Vendor No.")]
		public string VendorId { get; set; }

		[Description("Bison: LNR_BEN - NAV: Vendor name")]
		public string VendorName { get; set; }

		[Description("Bison: ODL - NAV: Growing Type (Optional 0,1,2 Konvensionell, EKO, Båda)")]
		public int GrowingType { get; set; }
		#endregion
	}
}
