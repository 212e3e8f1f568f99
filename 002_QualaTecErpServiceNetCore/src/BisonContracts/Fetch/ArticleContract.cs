/*
 * Article record with readable property names, filled by copying an ArticleBisonContract field by
 * field. Each Description attribute names both the Bison column and the NAV field the property
 * corresponds to. Only two ways in exist: the Bison record, or the bool constructor called with
 * true for tests.
 */
using System;
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class ArticleContract
    {
        /// <summary>
        /// Plain one-to-one copy with no conversion or validation, so null strings are carried over
        /// as null; a null bisonContract fails with NullReferenceException on the first line.
        /// </summary>
        public ArticleContract(ArticleBisonContract bisonContract)
        {
            Id = bisonContract.AID;
            Name = bisonContract.BEN;
            CultureId = bisonContract.PGR;
            CultureName = bisonContract.PGR_BEN;
            QuantityPerPallet = bisonContract.APP;
            CountryId = bisonContract.ULND;
            CountryName = bisonContract.ULND_BEN;
            LabelType = bisonContract.LBLT;
            LabelName = bisonContract.LBLD;
            ClassId = bisonContract.QCLS;
        }

        /// <summary>
        /// Because the parameter defaults to false, new ArticleContract() throws; only new
        /// ArticleContract(true) gives an empty instance whose properties are then set by hand.
        /// </summary>
        public ArticleContract(bool isUsedOnlyForTesting = false)
        {
            if (!isUsedOnlyForTesting)
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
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
    }
}
