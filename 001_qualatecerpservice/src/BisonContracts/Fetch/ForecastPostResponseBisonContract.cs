/*
 * Holds a raw forecast row for a single week, and ForecastPostResponseContract maps all of it
 * except LNR.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class ForecastPostResponseBisonContract
    {
        public string LNR { get; set; }
        public string PRID { get; set; }
        public int WEEK { get; set; }
        public int PRG { get; set; }
        public int BOK { get; set; }
        public int ORD { get; set; }
        public int RST { get; set; }

        public ForecastPostResponseBisonContract()
        { }
    }
}
