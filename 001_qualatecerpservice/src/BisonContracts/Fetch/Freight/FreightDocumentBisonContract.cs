/*
 * Raw freight document row under Bison field names, copied field by field into
 * FreightDocumentContract. SHIPD is an int date, ANTEUR, ANTGREY and ANTTRUCK are decimals that
 * become the pallet quantities, DEL is a boolean, and the remaining fields are strings.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch.Freight
{
    public class FreightDocumentBisonContract
    {
        public string PLN { get; set; }
        public string FRNR { get; set; }
        public int SHIPD { get; set; }
        public string FRNAM { get; set; }
        public string FRADR { get; set; }
        public string FRORT { get; set; }
        public string FRPNR { get; set; }
        public string TONAM { get; set; }
        public string TOADR { get; set; }
        public string TOORT { get; set; }
        public string TOPNR { get; set; }
        public decimal ANTEUR { get; set; }
        public decimal ANTGREY { get; set; }
        public decimal ANTTRUCK { get; set; }
        public string LNR { get; set; }
        public string SHIPA { get; set; }
        public string SPED { get; set; }
        public bool DEL { get; set; }
        public string GREF { get; set; }
    }
}
