  /*
   * Turns a raw Bison article record into the service's article shape. The main constructor copies
   * each field straight across, except LBDT, which goes through ConvertToLabelDateType so that an
   * unknown number becomes ErrorNotImplemented rather than an undefined enum value. The bool
   * constructor exists for tests: called with no argument it throws, so ordinary code has to build
   * the object from an ArticleBisonContract.
   */
  using QualaTec.Auth.Contract.SharedInterfaces;
using QualaTec.Erp.Service.BisonContracts.Types;
using System;
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch {
    public class ArticleContract {



        /// <summary>
        /// Does no null check: a null bisonContract throws NullReferenceException on the first
        /// field read. Strings are copied by reference and stay null if Bison sent none.
        /// </summary>
        public ArticleContract(ArticleBisonContract bisonContract) {
            this.Id = bisonContract.AID;
            this.Name = bisonContract.BEN;
            this.CultureId = bisonContract.PGR;
            this.CultureName = bisonContract.PGR_BEN;
            this.QuantityPerPallet = bisonContract.APP;
            this.CountryId = bisonContract.ULND;
            this.CountryName = bisonContract.ULND_BEN;
            this.LabelType = bisonContract.LBLT;
            this.LabelName = bisonContract.LBLD;
            this.ClassId = bisonContract.QCLS;

            this.StockKeepingUnit = bisonContract.LEH;
            this.QuantityOnPalletPlacement = bisonContract.PPL;
            this.EAN = bisonContract.EAN;

            this.CustomerArticleNumber = bisonContract.AB4;
			this.SubCultureId = bisonContract.SPGR;
			this.SubCultureName = bisonContract.SPGR_TXT;
			this.QuantityWeightRatioName = bisonContract.QWRD;
            this.LabelDateType = ConvertToLabelDateType(bisonContract.LBDT);
            this.UnitOfMeasure = bisonContract.PEH;
            this.SsccNumber = bisonContract.SCCT;
        }

        public int SsccNumber { get; set; }

        public string UnitOfMeasure { get; set; }

		public string QuantityWeightRatioName { get; set; }

		public string SubCultureName { get; set; }

		public string SubCultureId { get; set; }

		public string CustomerArticleNumber { get; set; }

        public LabelDateType LabelDateType { get; set; }

        public string EAN { get; set; }
        
        public string StockKeepingUnit { get; set; }

        /// <summary>
        /// A bare new ArticleContract() binds here with isUsedOnlyForTesting false and throws;
        /// tests pass true to get an empty instance with every property at its default.
        /// </summary>
        public ArticleContract(bool isUsedOnlyForTesting = false) {
            if (!isUsedOnlyForTesting) {
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
            }
        }

        [Description("Bison: AID - NAV: ArticleId")]
        public string Id { get; set; }

        [Description("Bison: BEN - NAV: Article description")]
        public string Name { get; set; }

        [Description("Bison: PGR - NAV: CultureId")]
        public string CultureId { get; set; }

        [Description("Bison: PGR_BEN - NAV: Culture description")]
        public string CultureName { get; set; }

        [Description("Bison: APP - NAV: Antal per pall")]
        public int QuantityPerPallet { get; set; }

        public decimal QuantityOnPalletPlacement { get; set; }

        [Description("Bison: ULND - NAV: Country code")]
        public string CountryId { get; set; }

        [Description("Bison: ULND_BEN - NAV: Country name")]
        public string CountryName { get; set; }

        [Description("Bison: LBLT - NAV: LabelType")]
        public int LabelType { get; set; }

        [Description("Bison: LBLD - NAV: LabelDescription")]
        public string LabelName { get; set; }

        [Description("Bison: QCLS - NAV: Class")]
        public int ClassId { get; set; }

        /// <summary>
        /// Returns lbdtValue cast to LabelDateType when the enum has a member with that number,
        /// otherwise ErrorNotImplemented; an LBDT that no member carries, say 99, maps to
        /// ErrorNotImplemented. Any exception from the IsDefined check, such as a mismatch with the
        /// enum's underlying type, is also turned into ErrorNotImplemented, so the constructor
        /// never fails on this field.
        /// </summary>
        private LabelDateType ConvertToLabelDateType(int lbdtValue) {
            try {
                return Enum.IsDefined(typeof(LabelDateType), lbdtValue) ? (LabelDateType)lbdtValue : LabelDateType.ErrorNotImplemented;
            } catch (Exception) {
                return LabelDateType.ErrorNotImplemented;
            }
        }
    }
}
