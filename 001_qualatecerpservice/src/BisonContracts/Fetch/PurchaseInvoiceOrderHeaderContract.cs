/*
 * Maps a PurchaseInvoiceOrderHeaderBisonContract to a header with readable names and DateTime
 * dates. The mapping constructor copies the fields one to one, runs FFDAT and FDAT through
 * BisonConvertHelper, and sets YourReference to an empty string; ReturnOrderId stays null. A
 * second constructor exists only so tests can build an empty instance. Clone gives a shallow copy
 * to callers that hold ISharedCloneable.
 */
using QualaTec.Auth.Contract.SharedInterfaces;
using QualaTec.Erp.Service.BisonContracts.Types;
using QualaTec.Erp.Service.Helpers;
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class PurchaseInvoiceOrderHeaderContract : ISharedCloneable
    {
        /// <summary>
        /// A null bisonContract throws NullReferenceException at the first property read.
        /// </summary>
        public PurchaseInvoiceOrderHeaderContract(PurchaseInvoiceOrderHeaderBisonContract bisonContract)
        {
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
            YourReference = string.Empty;
            SupplyChainId = bisonContract.KEDJA;
        }

        /// <summary>
        /// With no argument, isUsedOnlyForTesting defaults to false and the constructor throws, so
        /// new PurchaseInvoiceOrderHeaderContract() always fails. Only true gives an instance, with
        /// every property at its default.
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
        public string SupplyChainId { get; set; }
        /// <summary>
        /// Parses SupplyChainId on every read. "3" gives (SupplyChainType)3 even when 3 is not a
        /// defined member, because the cast doesn't check. Null, empty or non-numeric text gives
        /// SupplyChainType.Error.
        /// </summary>
        public SupplyChainType SupplyChainType { get { int supplyChainTypeValue=0; if (int.TryParse(SupplyChainId, out supplyChainTypeValue)) return (SupplyChainType)supplyChainTypeValue; return SupplyChainType.Error; } }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
