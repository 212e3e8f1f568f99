/*
 * Converts an OrderOngoingBisonContract into a cloneable order line with readable names and typed
 * dates. Text and number fields are copied directly. PDELD and OLTI go through the date helper,
 * and SHIPT stays a helper-formatted string. PDELT is padded, parsed as a TimeSpan and added to
 * the delivery date to give DeliveryTime. The bool constructor throws unless passed true, and
 * Clone makes a shallow copy.
 */
using System;
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.TransportPortal
{
	public class OrderOngoingContract : ICloneable
    {
        #region Constructor
        /// <summary>
        /// A null bisonContract throws NullReferenceException at the first read, before any
        /// property is set.
        /// </summary>
        public OrderOngoingContract(OrderOngoingBisonContract bisonContract)
        {
            EntryId = bisonContract.ENTRYNO;
            ReferenceId = bisonContract.EBNR;
            WebOrderId = bisonContract.WEBNO;
            OrderId = bisonContract.ANR;
            LineNo = bisonContract.POS;
            Article = bisonContract.AID;
            OrderType = bisonContract.ORDERT;
            SourceType = bisonContract.STYP;
            SourceId = bisonContract.SNUM;
            SourceName = bisonContract.SNAM;
            ShippingTime = BisonConvertHelper.ConvertBisonTimeToString(bisonContract.SHIPT);
            ShippingDate = BisonConvertHelper.ConvertBisonDateToDateTime(bisonContract.OLTI);
            NewLine = bisonContract.NLIN;
            LineComment = bisonContract.COMMENT;
            // PAL is read twice, into QuantityPallets here and OrderQuantity below, so both start
            // with the same value; the int converts implicitly to decimal.
            QuantityPallets = bisonContract.PAL;
            Description = bisonContract.BEN;
            // DeliveryDate must be set before DeliveryTime is computed below, because DeliveryTime
            // adds to it; moved after, DeliveryTime would build on DateTime.MinValue.
            DeliveryDate = BisonConvertHelper.ConvertBisonDateToDateTime(bisonContract.PDELD);
            OrderQuantity = bisonContract.PAL;
            // KVA is already a decimal and is copied without rounding.
            Quantity = bisonContract.KVA;
            // D6 pads PDELT with leading zeros to at least six digits, so 93000 becomes 093000
            // before it reaches the helper. TimeSpan.Parse throws if it cannot read the helper's
            // output, and DateTime.Add throws if the sum leaves the DateTime range.
            DeliveryTime = DeliveryDate.Add(TimeSpan.Parse(BisonConvertHelper.ConvertBisonTimeToString(bisonContract.PDELT.ToString("D6"))));
            FromAddressId = bisonContract.FFRNO;
            FromName = bisonContract.FFRNAM;
            FromAddress = bisonContract.FAD1;
            FromAddress2 = bisonContract.FAD2;
            FromCity = bisonContract.FORT;
            FromPostCode = bisonContract.FPNR;
            ToAddressId = bisonContract.FTONO;
            ToName = bisonContract.FTONAM;
            ToAddress = bisonContract.LAD1;
            ToAddress2 = bisonContract.LAD2;
            ToCity = bisonContract.LORT;
            ToPostCode = bisonContract.LPNR;
        }
        /// <summary>
        /// Should only be used with BisonContract
        /// </summary>
        public OrderOngoingContract(bool isUsedOnlyForTesting = false)
        {
            if (isUsedOnlyForTesting == false)
            {
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
            }
        }
        #endregion
        public int EntryId { get; set; }
        public string ReferenceId { get; set; }
        public string WebOrderId { get; set; }
        public string OrderId { get; set; }
        public int LineNo { get; set; }
        public string Article { get; set; }
        public string Description { get; set; }
        public int OrderType { get; set; }
        public int SourceType { get; set; }
        public string SourceId { get; set; }
        public string SourceName { get; set; }
        public decimal Quantity { get; set; }
        public decimal OrderQuantity { get; set; }
        public DateTime DeliveryDate { get; set; }
        public DateTime DeliveryTime { get; set; }
        public string ShippingTime { get; set; }
        public DateTime ShippingDate { get; set; }
        public int NewLine { get; set; }
        public string LineComment { get; set; }
        public decimal QuantityPallets { get; set; }
        public string FromName { get; set; }
        public string FromAddressId { get; set; }
        public string FromAddress { get; set; }
        public string FromAddress2 { get; set; }
        public string FromCity { get; set; }
        public string FromPostCode { get; set; }
        public string ToName { get; set; }
        public string ToAddressId { get; set; }
        public string ToAddress { get; set; }
        public string ToAddress2 { get; set; }
        public string ToCity { get; set; }
        public string ToPostCode { get; set; }
        /// <summary>
        /// All properties are strings, ints, decimals or DateTimes, so the shallow MemberwiseClone
        /// copy shares nothing mutable with the original.
        /// </summary>
        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }
}
