/*
 * Maps a raw pallet record into label data with nullable dates, weights, flags and identifiers,
 * and lets callers shallow-copy the result through ICloneable. Each of the three dates is
 * converted by BisonConvertHelper, and a result equal to DateTime.MinValue is stored as null so
 * consumers can tell a missing date apart. The other fields are copied unchanged. The constructor
 * that takes a boolean throws unless it is passed true.
 */
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public class PalletInformationContract : ICloneable
    {
        public PalletInformationContract(PalletInformationBisonContract bisonContract)
        {
            BatchNumber = bisonContract.BAR;
            CultivationRound = bisonContract.GROW;
            // Each date is converted twice, once to compare with DateTime.MinValue and once to
            // store; if the helper returns MinValue the property is null, otherwise it holds the
            // converted date.
            ExpirationDate = Helpers.BisonConvertHelper.ConvertBisonDateToDateTime(bisonContract.USED) == DateTime.MinValue ? null : (DateTime?)Helpers.BisonConvertHelper.ConvertBisonDateToDateTime(bisonContract.USED);
            PackDate = Helpers.BisonConvertHelper.ConvertBisonDateToDateTime(bisonContract.PACKD) == DateTime.MinValue ? null : (DateTime?)Helpers.BisonConvertHelper.ConvertBisonDateToDateTime(bisonContract.PACKD);
            PurchaseDate = Helpers.BisonConvertHelper.ConvertBisonDateToDateTime(bisonContract.IDAT) == DateTime.MinValue ? null : (DateTime?)Helpers.BisonConvertHelper.ConvertBisonDateToDateTime(bisonContract.IDAT);
            IsWeightItem = bisonContract.EVV;
            Gtin = bisonContract.GTIN;
            Quantity = bisonContract.APP;
            ArticleDescription = bisonContract.BEN;
            ArticleId = bisonContract.AID;
            OrderId = bisonContract.PRTORD;
            // The Use flags are copied on their own, so UseExpirationDate can be true while
            // ExpirationDate is null.
            UseExpirationDate = bisonContract.BFJN;
            UsePackDate = bisonContract.PDJN;
            UseCultivationRound = bisonContract.GRJN;
            PalletWeight = bisonContract.PVIKT;
            ContainerGrossWeight = bisonContract.LVIKT;
            SSCC = bisonContract.SSCC;
            // The label type stays a plain integer and is not mapped to an enum.
            SsccLabelType = bisonContract.SCCT;
            YourOrderNumber = bisonContract.EBESTNR;
        }

        /// <summary>
        /// Throws unless passed true; test instances start with all dates null.
        /// </summary>
        public PalletInformationContract(bool isUsedOnlyForTesting = false)
        {
            if (!isUsedOnlyForTesting)
            {
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
            }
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
        /// MemberwiseClone copies every property; all of them are strings or value types, so
        /// changing a property on the copy leaves the original untouched. It is virtual so
        /// subclasses can extend the copy.
        /// </summary>
        public virtual object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
