/*
 * Raw customer record under Bison column names, all strings except the integer CRELIM and the
 * boolean EBNRJN; CustomerContract reads each of these properties once into its own named fields.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class CustomerBisonContract
    {
        public string KNR { get; set; }
        public string NAMN { get; set; }
        public string ADR1 { get; set; }
        public string ADR2 { get; set; }
        public string PNR { get; set; }
        public string ORT { get; set; }
        public string LAND { get; set; }
        public string TEL { get; set; }
        public string FAX { get; set; }
        public string KMAN { get; set; }
        public int CRELIM { get; set; }
        public string EMAI { get; set; }
        public string MOMSREG { get; set; }
        public bool EBNRJN { get; set; }
    }
}
