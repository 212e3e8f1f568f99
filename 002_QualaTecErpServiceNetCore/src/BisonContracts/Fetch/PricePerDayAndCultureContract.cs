/*
 * Maps a PricePerDayAndCultureBisonContract row onto descriptively named properties. Only the
 * integer DATE is converted, through BisonConvertHelper; every other column is copied unchanged.
 * The second constructor throws unless passed true, and Clone returns a member-by-member copy.
 */
using QualaTec.Erp.Service.Helpers;
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class PricePerDayAndCultureContract : ICloneable
    {
        /// <summary>
        /// A null bisonContract throws a NullReferenceException at the first assignment.
        /// </summary>
        public PricePerDayAndCultureContract(PricePerDayAndCultureBisonContract bisonContract)
        {
            OrderNumber = bisonContract.ANR;
            LineNumber = bisonContract.POS;
            Description = bisonContract.BEN;
            ExpectedReceiptDate = BisonConvertHelper.ConvertBisonDateToDateTime(bisonContract.DATE);
            // PEK feeds both Quantity and QtyPerUnitOfMeasure, so right after construction the two
            // hold the same number.
            Quantity = bisonContract.PEK;
            QtyPerUnitOfMeasure = bisonContract.PEK;
            DirectUnitCost = bisonContract.PRIS;
            UnitOfMeasureCode = bisonContract.PEH;
            LineAmount = bisonContract.RBE;
            OrderQty = bisonContract.KVA;
            ItemId = bisonContract.AID;
            PalletTypeDescription = bisonContract.ENHX;
            OrderUnitOfMeasure = bisonContract.ENH;
            VendorId = bisonContract.LNR;
            CultureId = bisonContract.PGR;
        }

        /// <summary>
        /// The default argument is false, so new PricePerDayAndCultureContract() throws. Only
        /// passing true yields an instance, with null strings, zero numbers and DateTime.MinValue
        /// dates.
        /// </summary>
        public PricePerDayAndCultureContract(bool isUsedOnlyForTesting = false)
        {
            if (!isUsedOnlyForTesting)
            {
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
            }
        }

        public string CultureId { get; set; }
        public string VendorId { get; set; }
        public string OrderNumber { get; set; }
        public int LineNumber { get; set; }
        public DateTime ExpectedReceiptDate { get; set; }
        public string Description { get; set; }
        public int Quantity { get; set; }
        public int QtyPerUnitOfMeasure { get; set; }
        public decimal DirectUnitCost { get; set; }
        public string UnitOfMeasureCode { get; set; }
        public decimal LineAmount { get; set; }
        public int OrderQty { get; set; }
        public string ItemId { get; set; }
        public string PalletTypeDescription { get; set; }
        public string OrderUnitOfMeasure { get; set; }

        /// <summary>
        /// MemberwiseClone copies each property; as all of them are strings, numbers or DateTime,
        /// changing the copy leaves the source untouched.
        /// </summary>
        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }
}
