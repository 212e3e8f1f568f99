/*
 * Raw transport-planning record with Bison column names only. KVA is a double and KVA_AVR an int,
 * unlike the decimal KVA in the invoice line and return shipment records.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class TransportPlaningInBisonContract
    {
        public string LNR { get; set; }
        public string LNAM { get; set; }
        public double KVA { get; set; }
        public int KVA_AVR { get; set; }
        public string ANKT { get; set; }
        public string LORT { get; set; }
        public string KNAM { get; set; }
        public string KORT { get; set; }
        public string KNR { get; set; }
        public string OTYP { get; set; }
    }
}
