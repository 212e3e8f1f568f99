/*
 * Builds a pallet label record from a PalletInformationBisonContract and can copy itself through
 * ISharedCloneable. The constructor copies strings, flags and weights as they are. It converts the
 * three int dates USED, PACKD and IDAT with ConvertBisonDateToDateTime, storing null instead of
 * DateTime.MinValue so callers can test HasValue. UseExpirationDate, UsePackDate and
 * UseCultivationRound are copied from BFJN, PDJN and GRJN.
 */
using System;
using QualaTec.Auth.Contract.SharedInterfaces;
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public class PalletInformationContract : ISharedCloneable
    {
        public PalletInformationContract(PalletInformationBisonContract bisonContract)
        {
            BatchNumber = bisonContract.BAR;
            CultivationRound = bisonContract.GROW;
            // A converted date equal to DateTime.MinValue counts as no date: if USED converts to
            // MinValue, ExpirationDate is null, otherwise it holds the converted date. The
            // (DateTime?) cast gives both branches of the conditional the nullable type.
            DateTime useBy = bisonContract.USED.ConvertBisonDateToDateTime();
            ExpirationDate = useBy == DateTime.MinValue ? (DateTime?)null : useBy;
            DateTime packDay = bisonContract.PACKD.ConvertBisonDateToDateTime();
            PackDate = packDay == DateTime.MinValue ? (DateTime?)null : packDay;
            IsWeightItem = bisonContract.EVV;
            Gtin = bisonContract.GTIN;
            Quantity = bisonContract.APP;
            ArticleDescription = bisonContract.BEN;
            ArticleId = bisonContract.AID;
            OrderId = bisonContract.PRTORD;
            UseExpirationDate = bisonContract.BFJN;
            UsePackDate = bisonContract.PDJN;
            UseCultivationRound = bisonContract.GRJN;
            PalletWeight = bisonContract.PVIKT;
            ContainerGrossWeight = bisonContract.LVIKT;
            SSCC = bisonContract.SSCC;
            SsccLabelType = bisonContract.SCCT;
            YourOrderNumber = bisonContract.EBESTNR;
            // IDAT follows the same MinValue-to-null rule as USED and PACKD.
            DateTime purchaseDate = bisonContract.IDAT.ConvertBisonDateToDateTime();
            PurchaseDate = purchaseDate == DateTime.MinValue ? (DateTime?)null : purchaseDate;
        }

        /// <summary>
        /// Throws unless true is passed; test instances start with all three dates null.
        /// </summary>
        public PalletInformationContract(bool isUsedOnlyForTesting = false)
        {
            if (!isUsedOnlyForTesting) throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
        }

        public string BatchNumber { get; set; }
        public string CultivationRound { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public DateTime? PackDate { get; set; }
        public DateTime? PurchaseDate { get; set; }
        public bool IsWeightItem { get; set; }
        public string Gtin { get; set; }
        public int Quantity { get; set; }
        public string ArticleDescription { get; set; }
        public string ArticleId { get; set; }
        public string OrderId { get; set; }
        public bool UseExpirationDate { get; set; }
        public bool UsePackDate { get; set; }
        public bool UseCultivationRound { get; set; }

        public decimal PalletWeight { get; set; }
        public decimal ContainerGrossWeight { get; set; }

        public int SsccLabelType { get; set; }
        public string SSCC { get; set; }
        public string YourOrderNumber { get; set; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy; since every property is a string, number, flag or
        /// nullable date, reassigning a property on the clone leaves the original untouched.
        /// </summary>
        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }
}
