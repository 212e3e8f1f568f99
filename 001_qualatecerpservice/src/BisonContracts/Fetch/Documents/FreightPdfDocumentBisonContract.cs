/*
 * Raw freight PDF document row under its Bison field names; SHIPD is an int date and the other
 * nine fields are strings. FreightPdfDocumentContract reads it.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch.Documents
{
    public class FreightPdfDocumentBisonContract
    {
        public string PLN { get; set; }
        public int SHIPD { get; set; }
        public string FRNAM { get; set; }
        public string FRADR { get; set; }
        public string FRORT { get; set; }
        public string FRPNR { get; set; }
        public string TONAM { get; set; }
        public string TOADR { get; set; }
        public string TOORT { get; set; }
        public string TOPNR { get; set; }
    }
}
