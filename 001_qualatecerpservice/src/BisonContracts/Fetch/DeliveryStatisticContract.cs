/*
 * Maps a DeliveryStatisticBisonContract onto a contract with readable names. RequestedReceiptDate
 * becomes a DateTime, and the integers FLAG and Status are cast to enums. Every other field is
 * copied unchanged, some under a new name, for example CultureDescription becomes CultureName. The
 * type implements ISharedCloneable with a shallow MemberwiseClone. The second constructor exists
 * for tests and throws unless given true.
 */
using QualaTec.Auth.Contract.SharedInterfaces;
using QualaTec.Erp.Service.Data;
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class DeliveryStatisticContract : ISharedCloneable
    {
        /// <summary>
        /// Has no null check on bisonContract; a null argument throws NullReferenceException on the
        /// first field read.
        /// </summary>
        public DeliveryStatisticContract(DeliveryStatisticBisonContract bisonContract)
        {
            // The helper turns the raw integer date into a DateTime; this is the only converted
            // field apart from the two enum casts.
            DeliveryDate = Helpers.BisonConvertHelper.ConvertBisonDateToDateTime(bisonContract.RequestedReceiptDate);
            OrderId = bisonContract.DocumentNumber;
            DirectUnitCost = bisonContract.DirectUnitCost;
            LineAmount = bisonContract.LineAmount;
            UnitOfMeasure = bisonContract.OrderUnitOfMeasure;
            ArticleId = bisonContract.ArticleId;
            OrderQuantity = bisonContract.OrderQuantity;
            ArticleDescription = bisonContract.ArticleDescription;
            CultureId = bisonContract.CultureId;
            CustomerName = bisonContract.CustomerName;
            CustomerId = bisonContract.CustomerId;
            SellerInitials = bisonContract.SellerInitials;
            SellerEmail = bisonContract.SellerEmail;
            SellerName = bisonContract.SellerName;
            QuantitySt = bisonContract.QuantitySt;
            QuantityPallets = bisonContract.QuantityPallets;
            // The Description fields of the raw contract land in the Name properties here, for
            // both culture and sub culture.
            CultureName = bisonContract.CultureDescription;
            SubCultureId = bisonContract.SubCultureId;
            SubCultureName = bisonContract.SubCultureDescription;
            // A plain cast without validation, so an unknown FLAG value passes through as an
            // unnamed enum value.
            ChangedFlag = (LabelOrderChangeFlagEnum)bisonContract.FLAG;
            OriginalQuantity = bisonContract.OriginalQuantity;
            Dispatcher = bisonContract.Dispatcher;
            // Same unchecked cast for Status.
            Status = (CurrentDeliveryStatus)bisonContract.Status;
            OrderLineText = bisonContract.ITXT;
            WarehouseId = bisonContract.LST;
            WarehouseName = bisonContract.LST_BEN;
            OrderLine = bisonContract.OrderLine;
        }

        public string OrderLine { get; set; }
        public string OrderLineText { get; set; }

        public string WarehouseName { get; set; }
        public string WarehouseId { get; set; }

        /// <summary>
        /// ONLY FOR TESTING PURPOSE!!!
        /// Throws exception if normally used.
        /// </summary>
        public DeliveryStatisticContract(bool isUsedOnlyForTesting = false)
        {
            // new DeliveryStatisticContract() binds here with false and throws, so empty instances
            // need an explicit true.
            if (!isUsedOnlyForTesting)
            {
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
            }
        }

        public string OrderId { get; set; }
        public DateTime DeliveryDate { get; set; }
        public decimal DirectUnitCost { get; set; }
        public decimal LineAmount { get; set; }
        public string UnitOfMeasure { get; set; }
        public string ArticleId { get; set; }
        public decimal OrderQuantity { get; set; }
        public string ArticleDescription { get; set; }
        public string CultureId { get; set; }
        public string CultureName { get; set; }
        public string CustomerName { get; set; }
        public string CustomerId { get; set; }
        public string SellerInitials { get; set; }
        public string SellerName { get; set; }
        public string SellerEmail { get; set; }
        public decimal QuantityPallets { get; set; }
        public int QuantitySt { get; set; }
        public string SubCultureName { get; set; }
        public string SubCultureId { get; set; }
        public LabelOrderChangeFlagEnum ChangedFlag { get; set; }
        public decimal OriginalQuantity { get; set; }
        public string Dispatcher { get; set; }
        public CurrentDeliveryStatus Status { get; set; }

        /// <summary>
        /// Every property is a string, number, DateTime or enum, so the shallow copy shares no
        /// mutable state with the original. Virtual so derived types can extend the copy.
        /// </summary>
        public virtual object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
