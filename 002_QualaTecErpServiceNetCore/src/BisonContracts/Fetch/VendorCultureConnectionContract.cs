/*
 * Copies a VendorCultureConnectionBisonContract's five fields into CultureId, CultureName,
 * VendorId, VendorName and GrowingType without conversion. The bool constructor throws unless
 * passed true, which leaves the properties at null or zero.
 */
using System;
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class VendorCultureConnectionContract
    {
		#region Constructor
		/// <summary>
		/// A null bisonContract throws NullReferenceException before any property is set.
		/// </summary>
		public VendorCultureConnectionContract(VendorCultureConnectionBisonContract bisonContract)
		{
			CultureId = bisonContract.PGR;
			CultureName = bisonContract.PGR_BEN;
			VendorId = bisonContract.LNR;
			VendorName = bisonContract.LNR_BEN;
			// ODL is copied as any int; nothing limits GrowingType to the values its Description
			// lists.
			GrowingType = bisonContract.ODL;
		}
		public VendorCultureConnectionContract(bool isUsedOnlyForTesting = false)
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

		[Description("Bison: PGR_BEN - NAV: Culture name")]
		public string CultureName { get; set; }

		[Description("Bison: LNR - NAV: Vendor No.")]
		public string VendorId { get; set; }

		[Description("Bison: LNR_BEN - NAV: Vendor name")]
		public string VendorName { get; set; }

		[Description("Bison: ODL - NAV: Growing Type (Optional 0,1,2 Konvensionell, EKO, Båda)")]
		public int GrowingType { get; set; }
		#endregion
	}
}
