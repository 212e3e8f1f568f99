/*
 * Holds a raw delivery statistic row, mostly with descriptive names plus a few short codes.
 * DeliveryStatisticContract's constructor copies each of them into its own properties.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class DeliveryStatisticBisonContract
    {
        /// <summary>
        /// ITXT becomes OrderLineText in DeliveryStatisticContract.
        /// </summary>
        public string ITXT { get; set; }
        public string DocumentNumber { get; set; }
        public string OrderLine { get; set; }
        /// <summary>
        /// Integer date that becomes DeliveryDate through
        /// BisonConvertHelper.ConvertBisonDateToDateTime.
        /// </summary>
        public int RequestedReceiptDate { get; set; }
        public decimal DirectUnitCost { get; set; }
        public decimal LineAmount { get; set; }
        public string OrderUnitOfMeasure { get; set; }
        public string ArticleId { get; set; }
        public decimal OrderQuantity { get; set; }
        public string ArticleDescription { get; set; }
        public string CultureId { get; set; }
        /// <summary>
        /// Because of Bison api doesn't include the culture name.
        ///: )
        /// </summary>
        public string CultureDescription { get; set; }
        public string CustomerName { get; set; }
        public string CustomerId { get; set; }
        public string SellerInitials { get; set; }
        public string SellerName { get; set; }
        public string SellerEmail { get; set; }
        public decimal QuantityPallets { get; set; }
        public int QuantitySt { get; set; }
        public string SubCultureId { get; set; }
        /// <summary>
        /// Because of Bison api doesn't include the culture name.
        ///: )
        /// </summary>
        public string SubCultureDescription { get; set; }
        /// <summary>
        /// Cast straight to LabelOrderChangeFlagEnum, as Status is cast to CurrentDeliveryStatus.
        /// An integer outside the enum is kept as an unnamed enum value and is not rejected.
        /// </summary>
        public int FLAG { get; set; }
        public decimal OriginalQuantity { get; set; }
        public string Dispatcher { get; set; }
        public int Status { get; set; }

        /// <summary>
        /// LST_BEN becomes WarehouseName and LST becomes WarehouseId.
        /// </summary>
        public string LST_BEN { get; set; }
        public string LST { get; set; }

    }
}
