/*
 * Raw price record with Bison column names, one property per column. PricePerDayAndCultureContract
 * reads every one of them, converting the integer DATE to a DateTime and copying the rest as they
 * are.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class PricePerDayAndCultureBisonContract
    {
        public string ANR { get; set; }
        public int POS { get; set; }
        public int DATE { get; set; }
        public string AID { get; set; }
        public int KVA { get; set; }
        public string ENH { get; set; }
        public int PEK { get; set; }
        public string PEH { get; set; }
        public decimal PRIS { get; set; }
        public decimal RBE { get; set; }
        public string PGR { get; set; }
        public string LNR { get; set; }
        public string ENHX { get; set; }
        public string BEN { get; set; }
    }
}
