/*
 * Delivery-line record with readable names, filled from a CurrentDeliveryBisonContract and
 * copyable through ICloneable. The Bison constructor copies most columns as they are and converts
 * the two integer date columns to DateTime through BisonConvertHelper. The bool constructor throws
 * unless passed true, so by-hand construction is reserved for tests. Clone returns an independent
 * object, so a caller can change one copy's properties without touching the other.
 */
using QualaTec.Erp.Service.Helpers;
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class CurrentDeliveryContract : ICloneable
    {
        /// <summary>
        /// Each assignment reads a single source property, so their order has no effect; a null
        /// bisonContract fails with NullReferenceException at the first line.
        /// </summary>
        public CurrentDeliveryContract(CurrentDeliveryBisonContract bisonContract)
        {
            DocumentType = bisonContract.DTYP;
            DocumentNumber = bisonContract.ANR;
            LineNumber = bisonContract.POS;
            // Both date columns arrive as integers and depend on BisonConvertHelper for the
            // conversion; whatever it returns for 0 or an unexpected value ends up in the DateTime
            // properties unchanged.
            RequestedReceiptDate = BisonConvertHelper.ConvertBisonDateToDateTime(bisonContract.OLTI);
            Quantity = bisonContract.KVA2;
            UnitOfMeasure = bisonContract.ENH;
            QtyPerUnitOfMeasure = bisonContract.PEK;
            DirectUnitCost = bisonContract.PRIS;
            LineVolume = bisonContract.PEK;
            LineComment = bisonContract.TXT;
            LineAmount = bisonContract.RBE;
            BaseUnitOfMeasureCode = bisonContract.BENH;
            OrderUnitOfMeasure = bisonContract.ENHO;
            ArticleId = bisonContract.AID;
            OrderQuantity = bisonContract.KVA1;
            ArticleDescription = bisonContract.BEN;
            GrossWeight = bisonContract.OABRV;
            NetWeight = bisonContract.OANTV;
            AllPalletsConfirmed = bisonContract.PCONF;
            OrderReleasedDate = BisonConvertHelper.ConvertBisonDateToDateTime(bisonContract.DATE);
            PalletName = bisonContract.KOSL;
            IsWeightItem = bisonContract.WITEM;
            QtyOnPallet = bisonContract.APP;
            CultureId = bisonContract.PGR;
            CustomerName = bisonContract.LNR_BEN;
        }

        public CurrentDeliveryContract(bool isUsedOnlyForTesting = false)
        {
            if (!isUsedOnlyForTesting)
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
        }

        public int DocumentType { get; set; }
        public string DocumentNumber { get; set; }
        public int LineNumber { get; set; }
        public DateTime RequestedReceiptDate { get; set; }
        public int Quantity { get; set; }
        public string UnitOfMeasure { get; set; }
        public int QtyPerUnitOfMeasure { get; set; }
        public decimal DirectUnitCost { get; set; }
        public decimal LineVolume { get; set; }
        public string LineComment { get; set; }
        public decimal LineAmount { get; set; }
        public string BaseUnitOfMeasureCode { get; set; }
        public string OrderUnitOfMeasure { get; set; }
        public string ArticleId { get; set; }
        public int OrderQuantity { get; set; }
        public string ArticleDescription { get; set; }
        public decimal GrossWeight { get; set; }
        public decimal NetWeight { get; set; }
        public bool AllPalletsConfirmed { get; set; }
        public DateTime OrderReleasedDate { get; set; }
        public string PalletName { get; set; }
        public bool IsWeightItem { get; set; }
        public int QtyOnPallet { get; set; }
        public string CultureId { get; set; }
        public string CustomerName { get; set; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy: ints, decimals, bools and DateTimes are
        /// duplicated, and string references are shared, which is harmless because strings are
        /// immutable. It is virtual so a derived class can extend the copy, and callers must cast
        /// the returned object back.
        /// </summary>
        public virtual object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
