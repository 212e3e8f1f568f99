/*
 * Flat sales-row record as fetched from Bison, read field by field by the SyncSalesRowsContract
 * constructor. Quantities KVA, KV2 and NTV are decimals, while dates, times, ids and counts are
 * integers that are passed on without conversion.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch.Sync
{
    public class SyncSalesRowsBisonContract
    {
        public int STA { get; set; }
        public int FTG { get; set; }
        public string TTYP { get; set; }
        public int ANR { get; set; }
        public int POS { get; set; }
        public string UNR { get; set; }
        public string OTYP { get; set; }
        public string KLNR { get; set; }
        public string AID { get; set; }
        public decimal KVA { get; set; }
        public decimal KV2 { get; set; }
        public int BLTI { get; set; }
        public string XJN { get; set; }
        public string XKLNR { get; set; }
        /// <summary>
        /// XÄNR keeps its non-ASCII letter and is read into ParentOrderId.
        /// </summary>
        public int XÄNR { get; set; }
        public int XPOS { get; set; }
        public string DEL { get; set; }
        public string BOKKNR { get; set; }
        public string XBOKKNR { get; set; }
        public int RRN { get; set; }
        public int SYNC_DAT { get; set; }
        public int SYNC_TIME { get; set; }

        public int APP { get; set; }
        public int APF { get; set; }
        public decimal NTV { get; set; }
    }
}
