/*
 * Converts one PurchaseInvoiceOrderLineBisonContract into an invoice line contract with
 * descriptive names. Most columns are copied directly. OLTI becomes ExpectedReceiptDate through
 * BisonConvertHelper, and SOLT becomes a SetOffLineType through a private converter that never
 * throws. AutoAccGroup, PeriodicTemplateId, LineComment and PeriodicStartingDate have no Bison
 * column and get fixed starting values. The test-only constructor throws unless given true, and
 * Clone returns a member-by-member copy.
 */
using QualaTec.Erp.Service.BisonContracts.Types;
using QualaTec.Erp.Service.Helpers;
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class PurchaseInvoiceOrderLineContract : ICloneable
    {
        public PurchaseInvoiceOrderLineContract(PurchaseInvoiceOrderLineBisonContract bisonContract)
        {
            // HeaderId takes the same INR column that PurchaseInvoiceOrderHeaderContract stores as
            // Id, so a line carries its header's Id. A null bisonContract fails here with a
            // NullReferenceException.
            HeaderId = bisonContract.INR;
            LineId = bisonContract.SENR;
            ArticleId = bisonContract.AID;
            ArticleName = bisonContract.BEN;
            OrderQuantity = bisonContract.KVA;
            OrderUnitOfMeasure = bisonContract.LEH;
            // Quantity pairs with UnitOfMeasureCode (KVAPEH, PEH), while OrderQuantity above pairs
            // with OrderUnitOfMeasure (KVA, LEH); keep each number with its own unit.
            Quantity = bisonContract.KVAPEH;
            UnitOfMeasureCode = bisonContract.PEH;
            DirectUnitCost = bisonContract.NPR;
            UnitPriceLCY = bisonContract.NPRL;
            LineAmount = bisonContract.RBE;
            LineDiscountPercentage = bisonContract.RABP;
            LineDiscountAmount = bisonContract.RABB;
            Amount = bisonContract.AMT;
            AmountIncludingVAT = bisonContract.RTOT;
            VATInPercentage = bisonContract.MOP;
            CultureItemId = bisonContract.PGR;
            ReCycledPackingId = bisonContract.PANT;
            // AutoAccGroup, PeriodicTemplateId and, further down, LineComment have no Bison column
            // and start as empty strings, not null.
            AutoAccGroup = string.Empty;
            PeriodicTemplateId = string.Empty;
            // A fixed date, 1 January 1753, rather than DateTime.MinValue; it is also the earliest
            // value the SQL Server datetime type accepts.
            PeriodicStartingDate = new DateTime(1753, 1, 1);
            ExpectedReceiptDate = BisonConvertHelper.ConvertBisonDateToDateTime(bisonContract.OLTI);
            Type = bisonContract.ROWTYPE;
            // A SOLT value with no SetOffLineType member, for example an unknown code, arrives as
            // SetOffLineType.ErrorNotImplemented.
            SetOffLineType = ConvertToSetOffLineType(bisonContract.SOLT);
            LineComment = string.Empty;
            GenProdPostingGroup = bisonContract.AKAT;
            QuantityBase = bisonContract.QBASE;
            ExpenseToLineNo = bisonContract.ETLNO;
        }

        /// <summary>
        /// The default argument is false, so the parameterless form throws. Tests must pass true
        /// and get an instance with every property at its default.
        /// </summary>
        public PurchaseInvoiceOrderLineContract(bool isUsedOnlyForTesting = false)
        {
            if (!isUsedOnlyForTesting)
            {
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
            }
        }

        public string HeaderId { get; set; }
        public int LineId { get; set; }
        public string ArticleId { get; set; }
        public string ArticleName { get; set; }
        public decimal QuantityBase { get; set; }
        public decimal OrderQuantity { get; set; }
        public string OrderUnitOfMeasure { get; set; }
        public decimal Quantity { get; set; }
        public string UnitOfMeasureCode { get; set; }
        public decimal DirectUnitCost { get; set; }
        public decimal UnitPriceLCY { get; set; }
        public decimal LineAmount { get; set; }
        public decimal LineDiscountPercentage { get; set; }
        public decimal LineDiscountAmount { get; set; }
        public string AutoAccGroup { get; set; }
        public string PeriodicTemplateId { get; set; }
        public DateTime PeriodicStartingDate { get; set; }
        public decimal Amount { get; set; }
        public decimal AmountIncludingVAT { get; set; }
        public DateTime ExpectedReceiptDate { get; set; }
        public decimal VATInPercentage { get; set; }
        public string GenProdPostingGroup { get; set; }
        public string CultureItemId { get; set; }
        public int Type { get; set; }
        public SetOffLineType SetOffLineType { get; set; }
        public string ReCycledPackingId { get; set; }
        public int ExpenseToLineNo { get; set; }
        public string LineComment { get; set; }

        /// <summary>
        /// Shallow copy; every property is a string, number, DateTime or enum, so edits to the copy
        /// do not reach the original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Returns the enum member only when Enum.IsDefined finds one with exactly
        /// setOffLineTypeValue. A value the enum lacks gives ErrorNotImplemented, and so does any
        /// exception from the check, so construction never fails on this field.
        /// </summary>
        private SetOffLineType ConvertToSetOffLineType(int setOffLineTypeValue)
        {
            try
            {
                return Enum.IsDefined(typeof(SetOffLineType), setOffLineTypeValue) ? (SetOffLineType)setOffLineTypeValue : SetOffLineType.ErrorNotImplemented;
            }
            catch (Exception)
            {
                return SetOffLineType.ErrorNotImplemented;
            }
        }
    }
}
