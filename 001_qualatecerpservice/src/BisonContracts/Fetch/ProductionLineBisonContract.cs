/*
 * Holds one raw production-line row under short field codes, as strings and ints.
 * ProductionLineContract copies every field here into a named property, without converting any of
 * them.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class ProductionLineBisonContract
    {
        public string LNR { get; set; }
        public string ANR { get; set; }
        public int POS { get; set; }

        public string AID { get; set; }

        public string BEN { get; set; }

        public int KVA { get; set; }

        public string LEH { get; set; }

        public string STFP { get; set; }

        public string STFPXKVA { get; set; }

        public int BLTI { get; set; }

        public string SPED { get; set; }

        public string OTYP { get; set; }

        public int EIDSS { get; set; }

        public string KNR { get; set; }

        public string KNAM { get; set; }

        public int APP { get; set; }
        public int LBLT { get; set; }
        public int SCCT { get; set; }
    }
}
