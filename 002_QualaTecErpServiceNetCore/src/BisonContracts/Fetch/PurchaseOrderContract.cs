/*
 * Maps one PurchaseOrderBisonContract line onto a purchase order contract. It copies prices,
 * quantities and units, and turns the integer OLTI and DAT2 dates into DateTime values with
 * BisonConvertHelper. The second constructor exists only for tests and throws unless given true;
 * Clone returns a member-by-member copy.
 */
using QualaTec.Erp.Service.Helpers;
using QualaTec.Erp.Service.BisonContracts.Types;
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class PurchaseOrderContract : ICloneable
    {
        /// <summary>
        /// A null bisonContract throws a NullReferenceException at the first assignment.
        /// </summary>
        public PurchaseOrderContract(PurchaseOrderBisonContract bisonContract)
        {
            OrderId = bisonContract.ANR;
            OrderLineId = bisonContract.POS;
            ArticleId = bisonContract.AID;
            ArticleName = bisonContract.BEN;
            // Two quantity and unit pairs are kept: Quantity with UnitOfMeasure from KV2PEH and
            // PEH, and OrderQuantity with OrderUnitOfMeasure from KV1 and LEH.
            Quantity = bisonContract.KV2PEH;
            UnitOfMeasure = bisonContract.PEH;
            UnitPrice = bisonContract.NPR;
            OrderQuantity = bisonContract.KV1;
            OrderUnitOfMeasure = bisonContract.LEH;
            ExpectedReceiptDate = BisonConvertHelper.ConvertBisonDateToDateTime(bisonContract.OLTI);
            RequestedReceiptDate = BisonConvertHelper.ConvertBisonDateToDateTime(bisonContract.DAT2);
            VATInPercentage = bisonContract.MOP;
            RecycledPackingCode = bisonContract.PANT;
            // Blocked has no Bison column and starts as an empty string, not null.
            Blocked = string.Empty;
            LineAmount = bisonContract.RBE;
        }

        /// <summary>
        /// The default argument is false, so new PurchaseOrderContract() throws. Only passing true
        /// gives an instance, with properties at their defaults.
        /// </summary>
        public PurchaseOrderContract(bool isUsedOnlyForTesting = false)
        {
            if (!isUsedOnlyForTesting)
            {
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
            }
        }

        public int OrderId { get; set; }
        public int OrderLineId { get; set; }
        public string ArticleId { get; set; }
        public string ArticleName { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal OrderQuantity { get; set; }
        public string OrderUnitOfMeasure { get; set; }
        public decimal Quantity { get; set; }
        public string UnitOfMeasure { get; set; }
        public DateTime ExpectedReceiptDate { get; set; }
        public DateTime RequestedReceiptDate { get; set; }
        public int VATInPercentage { get; set; }
        public string RecycledPackingCode { get; set; }
        public decimal LineAmount { get; set; }
        public string Blocked { get; set; }

        /// <summary>
        /// Virtual, so a subclass can override how copies are made. The base version copies each
        /// property, and all are value types or strings.
        /// </summary>
        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }

}
