/*
 * Raw purchase order line under the Bison field names. ANR and POS are ints, OLTI and DAT2 hold
 * dates as ints, and MOP is an int, while NPR, KV1, KV2PEH and RBE are decimals.
 */
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class PurchaseOrderBisonContract
    {
        public int ANR { get; set; }
        public int POS { get; set; }
        public string AID { get; set; }
        public string BEN { get; set; }
        public decimal NPR { get; set; }
        public decimal KV1 { get; set; }
        public int DAT2 { get; set; }
        public int MOP { get; set; }
        public decimal KV2PEH { get; set; }
        public string PEH { get; set; }
        public decimal RBE { get; set; }
        public string LEH { get; set; }
        public string PANT { get; set; }
        [Description("NAV: Expected Receipt Date")]
        public int OLTI { get; set; }
    }
}
