/*
 * Raw Srs freight document row under Bison field names. SHIPD, KLNR and ANT_GP are ints, DEL is a
 * boolean and the rest are strings; SrsFreightDocumentContract copies them into named properties.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch.Freight
{
    public class SrsFreightDocumentBisonContract
    {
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
        public int ANT_GP { get; set; }
        public string FRTP { get; set; }
        public string EBNR { get; set; }
        public bool DEL { get; set; }
        public int KLNR { get; set; }
    }
}
