/*
 * Raw produced-pallet row under Bison field names. PDAT and LDAT are int dates, STA is an int
 * status code, NTV and GSV are decimals, FYL is an int, RBJN is a boolean and the rest are
 * strings; ProducePalletContract maps them.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public class ProducePalletBisonContract
    {
        public string SSCC { get; set; }
        public string PGR { get; set; }
        public string GROW { get; set; }
        public string AID { get; set; }
        public string BEN { get; set; }
        public int STA { get; set; }
        public string FRNR { get; set; }
        public decimal NTV { get; set; }
        public int PDAT { get; set; }
        public int LDAT { get; set; }
        public string BAR { get; set; }
        public string BORS { get; set; }
        public string BORSX { get; set; }
        public string BNBR { get; set; }
        public string BTYP { get; set; }
        public bool RBJN { get; set; }
        public decimal GSV { get; set; }
        public int FYL { get; set; }
    }
}
