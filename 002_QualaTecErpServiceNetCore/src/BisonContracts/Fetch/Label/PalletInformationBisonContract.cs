using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    /// <summary>
    /// Flat row shape with no mapping constructor in this file. The trailing comments give each
    /// column's meaning. The setters do no checks, so integer date columns such as PACKD and IDAT
    /// stay in their raw form.
    /// </summary>
    public class PalletInformationBisonContract
	{
		public int EID { get; set; }							// Entry Number
		public string BAR { get; set; }							// GTIN
		public string AID { get; set; }							// Article number
		public string GTIN { get; set; }						// GTIN
		public string BEN { get; set; }							// Article name
		public int NTV { get; set; }							// Quantity
		public bool BFJN { get; set; }							// In stock
		public bool PDJN { get; set; }							// Produced
		public bool LKRA { get; set; }							// On Hold
		public bool EVV { get; set; }							// Print
		public int APP { get; set; }							// Articles per Pallet
		public string GROW { get; set; }						// Growing Type		
		public int PACKD { get; set; }							// Packed Date
		public int USED { get; set; }

		public bool GRJN { get; set; }							// Approved, Approved = false -> Pallet is on hold
		[Description("Order id (If from odlarweb = '-', if from bison actual id)")]
		public string PRTORD { get; set; }						// Information for pallet

		public decimal PVIKT { get; set; }						// Weight
		public decimal LVIKT { get; set; }						// Weight

		public string SSCC { get; set; }						// SSCC
		public int SCCT { get; set; }							// SSCC entered when level
		public string EBESTNR { get; set; }						// Order Number

		public int IDAT { get; set; }							// Date pallet entered warehousing
	}
}
