namespace QualaTec.Erp.Service.BisonContracts.Fetch.TransportPortal
{
    /// <summary>
    /// Flat row shape. The trailing comments give each column's source type, width and Swedish
    /// meaning. The setters do not enforce those widths. SHIPD arrives numeric and SHIPT as text,
    /// and OrderHistoryContract converts both through BisonConvertHelper.
    /// </summary>
    public class OrderHistoryBisonContract
	{
		public string AID { get; set; }					// (char 13)	= Referens artikelnr
		public string ANR { get; set; }					// (char 15)	= Ordernr
		public string KNR { get; set; }					// (char 10)	= Köpande Kund
		public int SHIPD { get; set; }					// (numeric 8)	= Leveransdatum
		public string SHIPT { get; set; }				// (char 4)		= Leveranstid
		public int KVA1 { get; set; }					// (numeric 9)	= Order Pall stycketal / Waror
		public int KVA2 { get; set; }					// (numeric 9)	= Pall levererat / Waror
		public string BEN { get; set; }					// (char 30)	= Benämn/Order Pall stycketal/Waror
		public int POS { get; set; }					// (numeric 6)	= Artikel radnr
		public string TXT { get; set; }					// (char 60)	= Benämn/Order Kg/Order Låda Stycketal/Waror
		public string DTIM { get; set; }			    // (char 12)	= Datum- och Tid
		public string FTONO { get; set; }				// (char 10)	= Till adress (ev. annan)
		public string FTONAM { get; set; }				// (char 50)	= Till Adress namn
		public string LAD1 { get; set; }				// (char 50)	= Till Adress
		public string LAD2 { get; set; }				// (char 50)	= Till Adress 2
		public string LORT { get; set; }				// (char 30)	= Till Adress Postort
		public string LPNR { get; set; }				// (char 50)	= Till Adress Postnr
		public string FFRNO { get; set; }				// (char 10)	= Från Adress (ev. annan)
		public string FFRNAM { get; set; }				// (char 50)	= Från Adress Namn
		public string FAD1 { get; set; }				// (char 50)	= Från Adress
		public string FAD2 { get; set; }				// (char 50)	= Från Adress 2
		public string FORT { get; set; }				// (char 30)	= Från Adress Postort
		public string FPNR { get; set; }				// (char 50)	= Från Adress Postnr
		public string EBNR { get; set; }				// (char 15)	= Ordernr referens
		public string AD1 { get; set; }					// (char 15)	= Fast information header	
		public string AD2 { get; set; }					// (char 15)	= Fast information header
		public string LNAMN { get; set; }				// (char 15)	= Applikations serverns namn
		public string KNAMN { get; set; }				// (char 15)	= Applikations serverns kod
	}
}
