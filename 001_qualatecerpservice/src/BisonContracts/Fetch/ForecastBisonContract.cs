/*
 * Holds a raw forecast row that covers three weeks side by side. Each numbered group of WEEK, PRG,
 * BOK, ORD and RST belongs together, and ForecastContract maps suffixes 1, 2 and 3 onto its own
 * properties with the same suffix.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class ForecastBisonContract
    {
        public string LNR { get; set; }
        public string PRID { get; set; }
        public string BEN { get; set; }
        public int WEEK1 { get; set; }
        public int PRG1 { get; set; }
        public int BOK1 { get; set; }
        public int ORD1 { get; set; }
        public int RST1 { get; set; }
        public int WEEK2 { get; set; }
        public int PRG2 { get; set; }
        public int BOK2 { get; set; }
        public int ORD2 { get; set; }
        public int RST2 { get; set; }
        public int WEEK3 { get; set; }
        public int PRG3 { get; set; }
        public int BOK3 { get; set; }
        public int ORD3 { get; set; }
        public int RST3 { get; set; }

        public ForecastBisonContract()
        { }

    }
}
