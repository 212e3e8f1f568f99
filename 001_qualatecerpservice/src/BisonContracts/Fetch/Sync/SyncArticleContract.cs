/*
 * Turns a raw Bison article sync row into a contract with readable property names. The main
 * constructor copies each Bison field one-to-one and converts the UDAT text into the inherited
 * ModifiedDate through SyncDateHelper. The bool constructor builds an empty instance only when
 * told it is for testing. Clone returns a shallow copy, which is fully detached here because every
 * property is a string or a value type.
 */
using System;
using QualaTec.Auth.Contract.SharedInterfaces;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Sync
{
    public class SyncArticleContract : BaseSyncContract
    {
        public SyncArticleContract(SyncArticleBisonContract bisonContract)
        {
            Id = bisonContract.AID;
            Description1 = bisonContract.AB1;
            Description2 = bisonContract.AB2;
            Description3 = bisonContract.AB3;
            StockKeepingUnit = bisonContract.LEH;
            ArticleType = bisonContract.ATY;
            EAN13 = bisonContract.EAN13;
            EAN14 = bisonContract.EAN14;
            UnitOfMeasure = bisonContract.PEH;
            QuantityInPackage = bisonContract.APF;
            QuantityPartPallets = bisonContract.APL;
            QuantityPerPallet = bisonContract.APP;
            QuantityOnPalletPlacement = bisonContract.PPL;
            CountryId = bisonContract.ULND;
            SubCultureId = bisonContract.SPGR;
            // ModifiedDate is left entirely to SyncDateHelper.ConvertToDate, so that helper
            // decides what an empty or malformed UDAT does to construction.
            ModifiedDate = SyncDateHelper.ConvertToDate(bisonContract.UDAT);
        }

        /// <summary>
        /// Calling new SyncArticleContract() binds here with false and throws; only new
        /// SyncArticleContract(true) yields an instance with every property at its default, such as
        /// null strings, zero quantities and DateTime.MinValue for ModifiedDate.
        /// </summary>
        public SyncArticleContract(bool isUsedOnlyForTesting = false)
        {
            if (!isUsedOnlyForTesting)
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
        }

        [System.ComponentModel.DescriptionAttribute("Bison: AID")]
        public string Id { get; set; }
        [System.ComponentModel.DescriptionAttribute("Bison: AB1")]
        public string Description1 { get; set; }
        [System.ComponentModel.DescriptionAttribute("Bison: AB2")]
        public string Description2 { get; set; }
        [System.ComponentModel.DescriptionAttribute("Bison: AB3")]
        public string Description3 { get; set; }
        [System.ComponentModel.DescriptionAttribute("Bison: LEH")]
        public string StockKeepingUnit { get; set; }
        [System.ComponentModel.DescriptionAttribute("Bison: ATY")]
        public string ArticleType { get; set; }
        [System.ComponentModel.DescriptionAttribute("Bison: EAN13")]
        public string EAN13 { get; set; }
        [System.ComponentModel.DescriptionAttribute("Bison: EAN14")]
        public string EAN14 { get; set; }
        [System.ComponentModel.DescriptionAttribute("Bison: PEH")]
        public string UnitOfMeasure { get; set; }
        [System.ComponentModel.DescriptionAttribute("Bison: APF")]
        public int QuantityInPackage { get; set; }
        [System.ComponentModel.DescriptionAttribute("Bison: APL")]
        public int QuantityPartPallets { get; set; }
        [System.ComponentModel.DescriptionAttribute("Bison: APP")]
        public int QuantityPerPallet { get; set; }
        [System.ComponentModel.DescriptionAttribute("Bison: PPL")]
        public decimal QuantityOnPalletPlacement { get; set; }
        [System.ComponentModel.DescriptionAttribute("Bison: ULND")]
        public string CountryId { get; set; }
        [System.ComponentModel.DescriptionAttribute("Bison: SPGR")]
        public string SubCultureId { get; set; }

        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }
}
