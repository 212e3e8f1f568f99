/*
 * Builds a cloneable order history line from an OrderHistoryBisonContract. Most fields are copied
 * as they are. SHIPD passes through the date helper into a DateTime, and SHIPT passes through the
 * time helper into a string. The bool constructor throws unless passed true, which is the only way
 * to get an empty instance, and Clone makes a shallow copy.
 */
using System;
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.TransportPortal
{
    public class OrderHistoryContract : ICloneable
    {
        #region Constructor
        /// <summary>
        /// A null bisonContract throws NullReferenceException on the first read.
        /// </summary>
        public OrderHistoryContract(OrderHistoryBisonContract bisonContract)
        {
            Description = bisonContract.TXT;
            ArticleId = bisonContract.AID;
            // ANR feeds DocumentNumber, OrderNumber and WebOrderNumber; they start equal but are
            // separate properties, so setting one later does not change the others.
            DocumentNumber = bisonContract.ANR;
            SellToCustomerNumber = bisonContract.KNR;
            ShipmentDate = BisonConvertHelper.ConvertBisonDateToDateTime(bisonContract.SHIPD);
            // ShipmentTime stays a string, unlike ShipmentDate, so no TimeSpan parsing can fail
            // here; its format is whatever the helper returns.
            ShipmentTime = BisonConvertHelper.ConvertBisonTimeToString(bisonContract.SHIPT);
            OrderQuantity = bisonContract.KVA1;
            // KVA2 fills both Quantity and QtyPallets, while KVA1 goes to OrderQuantity.
            Quantity = bisonContract.KVA2;
            ArticleName = bisonContract.BEN;
            OrderLineNumber = bisonContract.POS;
            OrderNumber = bisonContract.ANR;
            WebOrderNumber = bisonContract.ANR;
            QtyPallets = bisonContract.KVA2;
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
            ReferenceId = bisonContract.EBNR;
        }

        /// <summary>
        /// Filled by the mapping constructor from SHIPT; the empty constructor leaves it null.
        /// </summary>
        public string ShipmentTime { get; set; }

        /// <summary>
        /// Should only be used with BisonContract
        /// </summary>
        public OrderHistoryContract(bool isUsedOnlyForTesting = false)
        {
            if (isUsedOnlyForTesting == false)
            {
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
            }
        }
        #endregion
        public string ArticleId { get; set; }
        public string Description { get; set; }
        public string DocumentNumber { get; set; }
        public string SellToCustomerNumber { get; set; }
        public DateTime ShipmentDate { get; set; }
        /// <summary>
        /// Bison Data Field: KVA1, Order Pall stycketal / Waror
        /// </summary>
        public int OrderQuantity { get; set; }
        public int QtyPallets { get; set; }
        /// <summary>
        /// Bison Data Field: KVA2, Pall levererat / Waror
        /// </summary>
        public int Quantity { get; set; }
        public string ArticleName { get; set; }
        public string WebOrderNumber { get; set; }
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
        public int OrderLineNumber { get; set; }
        public string OrderNumber { get; set; }
        public string ReferenceId { get; set; }
        /// <summary>
        /// Every property is a string, int or DateTime, so the MemberwiseClone copy shares no
        /// mutable state with the original.
        /// </summary>
        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }
}
