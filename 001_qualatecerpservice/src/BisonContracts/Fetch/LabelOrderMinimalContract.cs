/*
 * Builds a smaller label-order object from a LabelOrderMinimalBisonContract, copying most codes
 * straight across. SHIPDATE goes through BisonConvertHelper, LBDT through a private check that
 * maps undefined values to ErrorNotImplemented, and FLAG through a plain cast. Customer data comes
 * from the nested FB record. The customer number becomes the flat CustomerId, and the names,
 * seller details and store go into a nested CustomerInfoMinimal object. The parameterless
 * constructor succeeds only when passed true, and Clone returns a shallow copy.
 */
using QualaTec.Auth.Contract.SharedInterfaces;
using QualaTec.Erp.Service.BisonContracts.Types;
using QualaTec.Erp.Service.Data;
using QualaTec.Erp.Service.Helpers;
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class LabelOrderMinimalContract : ISharedCloneable
    {
        public string LabelTypeName { get; set; }
        public string OrderLineText { get; set; }
        /// <summary>
        /// bisonContract must be non-null. Its FB is created by LabelOrderMinimalBisonContract's
        /// constructor, so a null FB occurs only if someone set it to null, and that would throw
        /// NullReferenceException here.
        /// </summary>
        public LabelOrderMinimalContract(LabelOrderMinimalBisonContract bisonContract)
        {
            Id = bisonContract.EID;
            OrderId = bisonContract.ORDER;
            OrderLineId = bisonContract.ORDERPOS;
            ArticleId = bisonContract.AID;
            ArticleName = bisonContract.BEN;
            LabelType = bisonContract.LBLT;
            // LAYOUT is the computed two-digit form of LBLT, so LabelTypeLayout is fixed at
            // construction. Changing LabelType afterwards does not update it.
            LabelTypeLayout = bisonContract.LAYOUT;
            LabelStart = bisonContract.LABELSTART;
            QuantityOfPallets = bisonContract.ANTP;
            ShipmentDate = BisonConvertHelper.ConvertBisonDateToDateTime(bisonContract.SHIPDATE);
            QuantityByPallet = bisonContract.APP;
            QuantityPartPallets = bisonContract.APL;
            IsForceCountryOfOrigin = bisonContract.FCO;
            LabelDateType = ConvertToLabelDateType(bisonContract.LBDT);
            DurabilityDays = bisonContract.HBD;
            CultureName = bisonContract.CULB;
            CultureId = bisonContract.PGR;
            SubCultureId = bisonContract.SPGR;
            SubCultureName = bisonContract.SPGR_TXT;
            ArticleDescription2 = bisonContract.AB2;
            // CustomerId is the one customer field kept flat. It is taken from FB.KNR because the
            // minimal record has no top-level customer number.
            CustomerId = bisonContract.FB.KNR;
            CountryRegionOfOriginCode = bisonContract.ULND;
            // Direct cast without an Enum.IsDefined check, so an unknown FLAG survives as an
            // unnamed LabelOrderChangeFlagEnum value.
            ChangedFlag = (LabelOrderChangeFlagEnum)bisonContract.FLAG;
            OrderLineText = bisonContract.ITXT;
            LabelTypeName = bisonContract.LBLT_TXT;

            // Inside this class the name resolves to the nested
            // LabelOrderMinimalContract.CustomerInfoMinimal, which hides the namespace-level type
            // of the same name. FB.KNR is not copied into it.
            CustomerInfo = new CustomerInfoMinimal
            {
                SellerInitials = bisonContract.FB.VREF,
                DispatcherName = bisonContract.FB.SPED,
                CustomerName = bisonContract.FB.KNAM,
                SellerEmail = bisonContract.FB.EMAI,
                SellerName = bisonContract.FB.SNAM,
                StoreId = bisonContract.FB.STORE
            };
        }

        public CustomerInfoMinimal CustomerInfo { get; set; }
        /// <summary>
        /// The default argument false makes new LabelOrderMinimalContract() throw. Passing true
        /// leaves every property at its default, including a null CustomerInfo and
        /// DateTime.MinValue for ShipmentDate.
        /// </summary>
        public LabelOrderMinimalContract(bool isUsedOnlyForTesting = false)
        {
            if (!isUsedOnlyForTesting)
            {
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
            }
        }

        public int Id { get; set; }
        public int OrderId { get; set; }
        public int OrderLineId { get; set; }
        public string ArticleId { get; set; }
        public string ArticleName { get; set; }
        public int LabelType { get; set; }
        public string LabelTypeLayout { get; set; }
        public int LabelStart { get; set; }
        public int QuantityOfPallets { get; set; }
        public DateTime ShipmentDate { get; set; }
        public int QuantityByPallet { get; set; }
        public int QuantityPartPallets { get; set; }
        public bool IsForceCountryOfOrigin { get; set; }
        public LabelDateType LabelDateType { get; set; }
        public int DurabilityDays { get; set; }
        public string CultureName { get; set; }
        public string CultureId { get; set; }
        public string SubCultureId { get; set; }
        public string SubCultureName { get; set; }
        public string CustomerId { get; set; }
        public string ArticleDescription2 { get; set; }
        public string CountryRegionOfOriginCode { get; set; }
        public LabelOrderChangeFlagEnum ChangedFlag { get; set; }

        /// <summary>
        /// Has no CustomerId property; that value lives on the outer CustomerId.
        /// </summary>
        public class CustomerInfoMinimal
        {
            public string CustomerName { get; set; }
            public string SellerName { get; set; }
            public string SellerEmail { get; set; }
            public string SellerInitials { get; set; }
            public string DispatcherName { get; set; }
            public string StoreId { get; set; }
        }

        /// <summary>
        /// Same rule as in LabelOrderContract: a defined LBDT value is cast through, and an
        /// undefined value or any exception from Enum.IsDefined gives
        /// LabelDateType.ErrorNotImplemented.
        /// </summary>
        private LabelDateType ConvertToLabelDateType(int lbdtValue)
        {
            try
            {
                return Enum.IsDefined(typeof(LabelDateType), lbdtValue) ? (LabelDateType)lbdtValue : LabelDateType.ErrorNotImplemented;
            }
            catch (Exception)
            {
                return LabelDateType.ErrorNotImplemented;
            }
        }

        /// <summary>
        /// Shallow copy, so the clone and the original share the same CustomerInfo instance.
        /// </summary>
        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }
}
