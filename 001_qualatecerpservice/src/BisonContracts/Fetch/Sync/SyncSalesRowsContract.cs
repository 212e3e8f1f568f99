/*
 * Turns a Bison sales row into a sync contract with readable names. Most fields are copied
 * unchanged, including DeliveryDate, SyncDate and SyncTime, which stay raw integers rather than
 * DateTime values. Three rules change values: XJN and DEL become booleans, and an XKLNR of "0"
 * becomes null. Clone returns a shallow MemberwiseClone copy.
 */
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Sync
{
    public class SyncSalesRowsContract : BaseSyncContract
    {
        /// <summary>
        /// Raw XBOKKNR value, copied without the "0"-to-null rule applied to
        /// ConnectionCustomerOrVendorId.
        /// </summary>
        public string ConnectionBookingCustomerId { get; set; }

        public string BookingCustomerId { get; set; }

        /// <summary>
        /// Null when Bison sends "0", otherwise XKLNR as received, so a null or empty XKLNR also
        /// passes through.
        /// </summary>
        public string ConnectionCustomerOrVendorId { get; set; }

        public SyncSalesRowsContract(SyncSalesRowsBisonContract bisonContract)
        {
            Status = bisonContract.STA;
            Company = bisonContract.FTG;
            TransactionType = bisonContract.TTYP;
            OrderId = bisonContract.ANR;
            OrderLine = bisonContract.POS;
            UnderNumber = bisonContract.UNR;
            OrderType = bisonContract.OTYP;
            CustomerOrVendorId = bisonContract.KLNR;
            ArticleId = bisonContract.AID;
            OrderedQuantity = bisonContract.KVA;
            DeliveredQuantity = bisonContract.KV2;
            DeliveryDate = bisonContract.BLTI;
            // The test is an exact, case-sensitive match: "J" gives true, while "j", "N", an empty
            // string or null give false; Deleted uses the same rule on DEL.
            Parent = bisonContract.XJN == "J";
            // ParentOrderId and ParentOrderLine are set whatever Parent is, so a row with Parent
            // false still carries XÄNR and XPOS.
            ParentOrderId = bisonContract.XÄNR;
            ParentOrderLine = bisonContract.XPOS;
            Deleted = bisonContract.DEL == "J";
            RecordNumber = bisonContract.RRN;
            SyncDate = bisonContract.SYNC_DAT;
            SyncTime = bisonContract.SYNC_TIME;

            ConnectionCustomerOrVendorId = bisonContract.XKLNR == "0" ? null : bisonContract.XKLNR;
            BookingCustomerId = bisonContract.BOKKNR;
            ConnectionBookingCustomerId = bisonContract.XBOKKNR;
            QuantityPerPallet = bisonContract.APP;
            QuantityPerBox = bisonContract.APF;
            NetWeight = bisonContract.NTV;
        }

        /// <summary>
        /// Throws unless true is passed.
        /// </summary>
        public SyncSalesRowsContract(bool isUsedOnlyForTesting = false) { if (!isUsedOnlyForTesting) { throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!"); } }

        public int Status { get; set; }

        public int Company { get; set; }

        public string TransactionType { get; set; }

        public int OrderId { get; set; }

        public int OrderLine { get; set; }

        public string UnderNumber { get; set; }

        public string OrderType { get; set; }

        public string CustomerOrVendorId { get; set; }

        public string ArticleId { get; set; }

        public decimal OrderedQuantity { get; set; }

        public decimal DeliveredQuantity { get; set; }

        public int DeliveryDate { get; set; }

        public bool Parent { get; set; }

        public int ParentOrderId { get; set; }

        public int ParentOrderLine { get; set; }

        public bool Deleted { get; set; }

        public int RecordNumber { get; set; }

        public int SyncDate { get; set; }

        public int SyncTime { get; set; }

        public int QuantityPerPallet { get; set; }

        public int QuantityPerBox { get; set; }

        public decimal NetWeight { get; set; }

        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }
}
