/*
 * Raw return shipment line with Bison column names. ReturnShipmentContract reads all thirteen,
 * converting the integer DATE to a DateTime and copying the rest, including the ORSAK reason code.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class ReturnShipmentBisonContract
    {
        public int DATE { get; set; }
        public string LNR { get; set; }
        public int POS { get; set; }
        public int TYPE { get; set; }
        public string AID { get; set; }
        public string BEN { get; set; }
        public decimal KVA { get; set; }
        public string ENH { get; set; }
        public decimal RBE { get; set; }
        public decimal APR { get; set; }
        public string ORSAK { get; set; }
        public decimal SKVA { get; set; }
        public string SENH { get; set; }
    }
}
