/*
 * Wraps a VendorToVendorConnectionBisonContract's LNR and NAMN as VendorId and VendorName; the
 * bool constructor throws unless passed true.
 */
using System;
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
	public class VendorToVendorConnectionContract
	{
		public VendorToVendorConnectionContract(VendorToVendorConnectionBisonContract bisonContract)
		{
			VendorId = bisonContract.LNR;
			VendorName = bisonContract.NAMN;
		}
		public VendorToVendorConnectionContract(bool isUsedOnlyForTesting = false)
		{
			if (!isUsedOnlyForTesting)
			{
				throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
			}
		}
		/// <summary>
		/// Neither constructor sets SourceVendorId, so it stays null until assigned after
		/// construction.
		/// </summary>
		public string SourceVendorId { get; set; }

		[Description("Bison: LNR")]
		public string VendorId { get; set; }

		[Description("Bison: NAMN - Vendor name")]
		public string VendorName { get; set; }
	}
}
