/*
 * Holds the raw order-line fields that OrderOngoingContract copies or converts, including PDELD
 * and OLTI as dates and PDELT and SHIPT as times.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch.TransportPortal
{
    public class OrderOngoingBisonContract
	{
		public int ENTRYNO { get; set; }
		public int PDELD { get; set; }
		public string ANR { get; set; }
		public int POS { get; set; }
		public string AID { get; set; }
		public string BEN { get; set; }
		public int ORDERT { get; set; }
		public int STYP { get; set; }
		public string SNUM { get; set; }
		public string SNAM { get; set; }
		/// <summary>
		/// KVA and EKVA are decimals; OrderOngoingContract copies KVA into its decimal Quantity.
		/// </summary>
		public decimal KVA { get; set; }
		public int NLIN { get; set; }
		public decimal EKVA { get; set; }
		/// <summary>
		/// Held as an int, so it has no leading zeros; OrderOngoingContract pads it back to six
		/// digits before parsing.
		/// </summary>
		public int PDELT { get; set; }
		public string COMMENT { get; set; }
		public string FFRTO { get; set; }
		public string REFNO { get; set; }
		public string ODAT { get; set; }
		public string WEBNO { get; set; }
		public string FTONO { get; set; }
		public string FTONAM { get; set; }
		public string LAD1 { get; set; }
		public string LAD2 { get; set; }
		public string LORT { get; set; }
		public string LPNR { get; set; }
		public string FFRNO { get; set; }
		public string FFRNAM { get; set; }
		public string FAD1 { get; set; }
		public string FAD2 { get; set; }
		public string FORT { get; set; }
		public string FPNR { get; set; }
		public int OLTI { get; set; }
		public string SHIPT { get; set; }
		public int PPL { get; set; }
		public int PAL { get; set; }
		public string EBNR { get; set; }
	}
}
