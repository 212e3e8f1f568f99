/*
 * Builds an invoice header contract from one PurchaseInvoiceOrderHeaderBisonContract. Strings and
 * amounts are copied as they are, while the due and posting dates go through BisonConvertHelper.
 * The test-only constructor throws unless given true, and Clone returns a member-by-member copy.
 */
using QualaTec.Erp.Service.Helpers;
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class PurchaseInvoiceOrderHeaderContract : ICloneable
    {
        public PurchaseInvoiceOrderHeaderContract(PurchaseInvoiceOrderHeaderBisonContract bisonContract)
        {
            // INR becomes Id here; the line contract stores the same INR column as HeaderId, so
            // headers and their lines share that value.
            Id = bisonContract.INR;
            OrderId = bisonContract.ONR;
            Amount = bisonContract.FBEL;
            AmountWithVAT = bisonContract.TBEL;
            CurrencyId = bisonContract.VAL;
            DueDate = BisonConvertHelper.ConvertBisonDateToDateTime(bisonContract.FFDAT);
            PayToVendorId = bisonContract.LNR;
            PayToName = bisonContract.NAMN;
            PayToAddress = bisonContract.ADR;
            PayToPostCode = bisonContract.PNR;
            PayToCity = bisonContract.ORT;
            PostingDate = BisonConvertHelper.ConvertBisonDateToDateTime(bisonContract.FDAT);
            VendorInvoiceId = bisonContract.LFNR;
            // YourReference has no Bison column and starts as an empty string rather than null.
            YourReference = string.Empty;
        }

        /// <summary>
        /// Passing nothing, or false, throws. Only true returns an instance, with every property at
        /// its default.
        /// </summary>
        public PurchaseInvoiceOrderHeaderContract(bool isUsedOnlyForTesting = false)
        {
            if (!isUsedOnlyForTesting)
            {
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
            }
        }

        public string Id { get; set; }
        public string OrderId { get; set; }
        public decimal Amount { get; set; }
        public decimal AmountWithVAT { get; set; }
        public string CurrencyId { get; set; }
        public DateTime DueDate { get; set; }
        public string PayToVendorId { get; set; }
        public string PayToName { get; set; }
        public string PayToAddress { get; set; }
        public string PayToPostCode { get; set; }
        public string PayToCity { get; set; }
        public DateTime PostingDate { get; set; }
        public string VendorInvoiceId { get; set; }
        public string YourReference { get; set; }
        public string ReturnOrderId { get; set; }

        /// <summary>
        /// All properties are strings, decimals or DateTime, so this shallow copy can be changed
        /// without touching the original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
