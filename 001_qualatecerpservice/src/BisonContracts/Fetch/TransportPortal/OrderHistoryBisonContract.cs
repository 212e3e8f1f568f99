/*
 * Holds one order history line read from Bison for the transport portal, under the raw field
 * names. OrderHistoryContract copies most of these fields into named properties and converts SHIPD
 * and SHIPT through BisonConvertHelper.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch.TransportPortal
{
    public class OrderHistoryBisonContract
    {
        public string AID { get; set; }
        public string ANR { get; set; }
        public string KNR { get; set; }
        /// <summary>
        /// SHIPD arrives as an int and becomes a DateTime, while SHIPT arrives as text and is
        /// converted to another string; both conversions go through BisonConvertHelper.
        /// </summary>
        public int SHIPD { get; set; }
        public string SHIPT { get; set; }
        /// <summary>
        /// KVA1 and KVA2 are int quantities, and KVA2 feeds two properties of the contract.
        /// </summary>
        public int KVA1 { get; set; }
        public int KVA2 { get; set; }
        public string BEN { get; set; }
        public int POS { get; set; }
        public string TXT { get; set; }
        public string DTIM { get; set; }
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
        public string EBNR { get; set; }
        public string AD1 { get; set; }
        public string AD2 { get; set; }
        public string LNAMN { get; set; }
        public string KNAMN { get; set; }
        public string LEH { get; set; }
        public int PPL { get; set; }
    }
}
