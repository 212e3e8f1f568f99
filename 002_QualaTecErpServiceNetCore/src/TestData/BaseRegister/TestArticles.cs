/*
 * Declares fixed article contracts as static fields for tests: product articles, one article with
 * no culture, and a set of transport articles, each tied to a culture and a country read from
 * TestCultures and TestCountries so ids and names stay in step with those registers. Before any
 * field here is read, this class's static initializers have run, and they in turn read
 * TestCultures and TestCountries. GetAll gathers the product articles first and the transport
 * articles after them into a new list. Other test data reads these fields directly;
 * TestPurchaseOrders and TestReturnShipments take Id and Name from several of them.
 */
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch;

namespace QualaTec.Erp.Service.TestData.BaseRegister
{
    public class TestArticles
    {
        /// <summary>
        /// Shares culture, country, LabelType 8, ClassId 1 and 24 per pallet with
        /// TestArticleContractRutaBaga; only Id and the two name strings differ, each by an added
        /// suffix, so the two articles can be told apart by Id alone.
        /// </summary>
        public static ArticleContract TestArticleContractDole = new ArticleContract(true)
        {
            Id = "99KÅ21-Dole",
            Name = "Kålrot RB x12kg KEDJA (TEST Exempel)",
            CultureId = TestCultures.TestCultureRutaBaga.Id,
            CultureName = TestCultures.TestCultureRutaBaga.Name,
            QuantityPerPallet = 24,
            CountryId = TestCountries.TestCountrySweden.Id,
            CountryName = TestCountries.TestCountrySweden.Name,
            LabelType = 8,
            LabelName = "Kålrot RB x12kg KEDJA (TEST Exempel)",
            ClassId = 1,
        };

        /// <summary>
        /// TestPurchaseOrders.TestPurchaseOrderTemplate and TestReturnShipments.Template take their
        /// article id and name from this field, so changing its Id or Name changes those lines too.
        /// LabelName repeats Name verbatim.
        /// </summary>
        public static ArticleContract TestArticleContractRutaBaga = new ArticleContract(true)
        {
            Id = "99KÅ20",
            Name = "Kålrot RB x12kg KEDJA (TEST)",
            CultureId = TestCultures.TestCultureRutaBaga.Id,
            CultureName = TestCultures.TestCultureRutaBaga.Name,
            QuantityPerPallet = 24,
            CountryId = TestCountries.TestCountrySweden.Id,
            CountryName = TestCountries.TestCountrySweden.Name,
            LabelType = 8,
            LabelName = "Kålrot RB x12kg KEDJA (TEST)",
            ClassId = 1,
        };

        public static ArticleContract TestArticleContractRutaBaga2 = new ArticleContract(true)
        {
            Id = "99KÅ20",
            Name = "Kålrot RB x12kg KEDJA (TEST)",
            CultureId = TestCultures.TestCultureRutaBaga.Id,
            CultureName = TestCultures.TestCultureRutaBaga.Name,
            QuantityPerPallet = 24,
            CountryId = TestCountries.TestCountrySweden.Id,
            CountryName = TestCountries.TestCountrySweden.Name,
            LabelType = 8,
            LabelName = "Kålrot RB x12kg KEDJA (TEST)",
            ClassId = 1,
        };

        /// <summary>
        /// CultureId and CultureName are read from TestCultures.TestCultureLok rather than written
        /// as literals, so they follow any edit made to that culture.
        /// </summary>
        public static ArticleContract TestArticleContractLok = new ArticleContract(true)
        {
            Id = "LÖ171",
            Name = "Lök gul strl. x1000kg (TEST)",
            CultureId = TestCultures.TestCultureLok.Id,
            CultureName = TestCultures.TestCultureLok.Name,
            QuantityPerPallet = 24,
            CountryId = TestCountries.TestCountrySweden.Id,
            CountryName = TestCountries.TestCountrySweden.Name,
            LabelType = 8,
            LabelName = "Lök gul strl. x1000kg (TEST)",
            ClassId = 1,
        };

        /// <summary>
        /// Pairs with TestArticleContractRodKal2: the two share culture, country, LabelType and
        /// ClassId, and differ in Id, names and QuantityPerPallet (24 here, 12 there).
        /// </summary>
        public static ArticleContract TestArticleContractRodKal = new ArticleContract(true)
        {
            Id = "RÖ111",
            Name = "Rödkål RB 200g x 12st (TEST)",
            CultureId = TestCultures.TestCultureLok.Id,
            CultureName = TestCultures.TestCultureLok.Name,
            QuantityPerPallet = 24,
            CountryId = TestCountries.TestCountrySweden.Id,
            CountryName = TestCountries.TestCountrySweden.Name,
            LabelType = 8,
            LabelName = "Rödkål RB 200g x 12st (TEST)",
            ClassId = 1,
        };

        /// <summary>
        /// QuantityPerPallet 12 is the only value other than 24 and 135 in this class, so
        /// per-pallet results for it differ from the rest: 48 units fill 4 pallets here but 2 for a
        /// 24-per-pallet article.
        /// </summary>
        public static ArticleContract TestArticleContractRodKal2 = new ArticleContract(true)
        {
            Id = "RÖ112",
            Name = "Rödkål RB 10g x 6st (TEST)",
            CultureId = TestCultures.TestCultureLok.Id,
            CultureName = TestCultures.TestCultureLok.Name,
            QuantityPerPallet = 12,
            CountryId = TestCountries.TestCountrySweden.Id,
            CountryName = TestCountries.TestCountrySweden.Name,
            LabelType = 8,
            LabelName = "Rödkål RB 10g x 6st (TEST)",
            ClassId = 1,
        };

        /// <summary>
        /// Stands apart from the other articles: CultureId and CultureName are string.Empty, and
        /// LabelType and ClassId are 0 where the rest use 8 and 1. Its Id "RBACK" is the
        /// RecycledPackingCode literal in TestPurchaseOrders.TestPurchaseOrderTemplate and the
        /// ArticleId of TestPurchaseOrderTemplateRBack, whose Quantity of 135 matches
        /// QuantityPerPallet here.
        /// </summary>
        public static ArticleContract TestArticleContractReturBack = new ArticleContract(true)
        {
            Id = "RBACK",
            Name = "Pant RB (TEST)",
            CultureId = string.Empty,
            CultureName = string.Empty,
            QuantityPerPallet = 135,
            CountryId = TestCountries.TestCountrySweden.Id,
            CountryName = TestCountries.TestCountrySweden.Name,
            LabelType = 0,
            LabelName = "Pant RB (TEST)",
            ClassId = 0,
        };

        /// <summary>
        /// The only transport article with a non-empty LabelName; TestReturnShipments takes its Id
        /// and Name for the transport lines it builds. Every transport article uses
        /// TestCultureTransportPalletLocation, TestCountrySweden, LabelType 8, ClassId 1 and 24 per
        /// pallet, differing only in Id, Name and LabelName.
        /// </summary>
        public static ArticleContract TestTransportArticleContractTransportPalletLocation = new ArticleContract(true)
        {
            Id = "TR25",
            Name = "TR 25 - Transport pallplats",
            CultureId = TestCultures.TestCultureTransportPalletLocation.Id,
            CultureName = TestCultures.TestCultureTransportPalletLocation.Name,
            QuantityPerPallet = 24,
            CountryId = TestCountries.TestCountrySweden.Id,
            CountryName = TestCountries.TestCountrySweden.Name,
            LabelType = 8,
            LabelName = "TR 25 - Transport pallplats",
            ClassId = 1,
        };

        /// <summary>
        /// LabelName is an empty literal here and in each transport article below, whereas the
        /// product articles copy Name into it.
        /// </summary>
        public static ArticleContract TestTransportArticleContractTransportMorning = new ArticleContract(true)
        {
            Id = "TR110",
            Name = "Transport Förmiddag 09:30",
            CultureId = TestCultures.TestCultureTransportPalletLocation.Id,
            CultureName = TestCultures.TestCultureTransportPalletLocation.Name,
            QuantityPerPallet = 24,
            CountryId = TestCountries.TestCountrySweden.Id,
            CountryName = TestCountries.TestCountrySweden.Name,
            LabelType = 8,
            LabelName = "",
            ClassId = 1,
        };

        /// <summary>
        /// Differs from TestTransportArticleContractTransportMorning only in Id and the time
        /// written in Name, so code telling the two apart must use one of those.
        /// </summary>
        public static ArticleContract TestTransportArticleContractTransportAfternoon = new ArticleContract(true)
        {
            Id = "TR111",
            Name = "Transport Eftermiddag 14:00",
            CultureId = TestCultures.TestCultureTransportPalletLocation.Id,
            CultureName = TestCultures.TestCultureTransportPalletLocation.Name,
            QuantityPerPallet = 24,
            CountryId = TestCountries.TestCountrySweden.Id,
            CountryName = TestCountries.TestCountrySweden.Name,
            LabelType = 8,
            LabelName = "",
            ClassId = 1,
        };

        /// <summary>
        /// The field name and the Name text do not match, so this article is found by its Id
        /// "TR114" rather than by its name.
        /// </summary>
        public static ArticleContract TestTransportArticleContractTransportMiralio = new ArticleContract(true)
        {
            Id = "TR114",
            Name = "Transport Centrallager Jönköping",
            CultureId = TestCultures.TestCultureTransportPalletLocation.Id,
            CultureName = TestCultures.TestCultureTransportPalletLocation.Name,
            QuantityPerPallet = 24,
            CountryId = TestCountries.TestCountrySweden.Id,
            CountryName = TestCountries.TestCountrySweden.Name,
            LabelType = 8,
            LabelName = "",
            ClassId = 1,
        };

        /// <summary>
        /// Ids are strings, so an ordinal sort of the transport articles gives TR110, TR111, TR114,
        /// TR118, TR121, TR122, TR25, TR31, TR60, TR61, not numeric order.
        /// </summary>
        public static ArticleContract TestTransportArticleContractTransportBooking = new ArticleContract(true)
        {
            Id = "TR31",
            Name = "Transport Bokning",
            CultureId = TestCultures.TestCultureTransportPalletLocation.Id,
            CultureName = TestCultures.TestCultureTransportPalletLocation.Name,
            QuantityPerPallet = 24,
            CountryId = TestCountries.TestCountrySweden.Id,
            CountryName = TestCountries.TestCountrySweden.Name,
            LabelType = 8,
            LabelName = "",
            ClassId = 1,
        };

        /// <summary>
        /// Ids TR60 and TR61 pair this article with
        /// TestTransportArticleContractTransportReturnFlowerCarriage.
        /// </summary>
        public static ArticleContract TestTransportArticleContractTransportFlowerCarriage = new ArticleContract(true)
        {
            Id = "TR60",
            Name = "Transport blomvagn",
            CultureId = TestCultures.TestCultureTransportPalletLocation.Id,
            CultureName = TestCultures.TestCultureTransportPalletLocation.Name,
            QuantityPerPallet = 24,
            CountryId = TestCountries.TestCountrySweden.Id,
            CountryName = TestCountries.TestCountrySweden.Name,
            LabelType = 8,
            LabelName = "",
            ClassId = 1,
        };

        /// <summary>
        /// GetAll places this field after
        /// TestTransportArticleContractTransportReturnFlowerCarriage, not in declaration order.
        /// </summary>
        public static ArticleContract TestTransportArticleContractTransportZalroraEltalin = new ArticleContract(true)
        {
            Id = "TR122",
            Name = "Exempelåkeri Norr",
            CultureId = TestCultures.TestCultureTransportPalletLocation.Id,
            CultureName = TestCultures.TestCultureTransportPalletLocation.Name,
            QuantityPerPallet = 24,
            CountryId = TestCountries.TestCountrySweden.Id,
            CountryName = TestCountries.TestCountrySweden.Name,
            LabelType = 8,
            LabelName = "",
            ClassId = 1,
        };

        public static ArticleContract TestTransportArticleContractTransportArma = new ArticleContract(true)
        {
            Id = "TR118",
            Name = "Exempel Förpackning",
            CultureId = TestCultures.TestCultureTransportPalletLocation.Id,
            CultureName = TestCultures.TestCultureTransportPalletLocation.Name,
            QuantityPerPallet = 24,
            CountryId = TestCountries.TestCountrySweden.Id,
            CountryName = TestCountries.TestCountrySweden.Name,
            LabelType = 8,
            LabelName = "",
            ClassId = 1,
        };

        public static ArticleContract TestTransportArticleContractTransportGalleRix = new ArticleContract(true)
        {
            Id = "TR121",
            Name = "Matkasse Exempel",
            CultureId = TestCultures.TestCultureTransportPalletLocation.Id,
            CultureName = TestCultures.TestCultureTransportPalletLocation.Name,
            QuantityPerPallet = 24,
            CountryId = TestCountries.TestCountrySweden.Id,
            CountryName = TestCountries.TestCountrySweden.Name,
            LabelType = 8,
            LabelName = "",
            ClassId = 1,
        };

        /// <summary>
        /// Id TR61 follows TR60 of the flower carriage article; culture, country, label and counts
        /// are the same as the other transport articles.
        /// </summary>
        public static ArticleContract TestTransportArticleContractTransportReturnFlowerCarriage = new ArticleContract(true)
        {
            Id = "TR61",
            Name = "Retur blomvagn/hyllplan",
            CultureId = TestCultures.TestCultureTransportPalletLocation.Id,
            CultureName = TestCultures.TestCultureTransportPalletLocation.Name,
            QuantityPerPallet = 24,
            CountryId = TestCountries.TestCountrySweden.Id,
            CountryName = TestCountries.TestCountrySweden.Name,
            LabelType = 8,
            LabelName = "",
            ClassId = 1,
        };

        /// <summary>
        /// Returns a new list of sixteen articles on each call: six non-transport articles in their
        /// relative declaration order, then ten transport articles with
        /// TestTransportArticleContractTransportReturnFlowerCarriage moved ahead of the last three.
        /// Adding to or removing from the list does not affect the static fields.
        /// </summary>
        public static List<ArticleContract> GetAll()
        {
            return new List<ArticleContract>()
            {
                TestArticleContractDole,
                TestArticleContractRutaBaga,
                TestArticleContractLok,
                TestArticleContractRodKal,
                TestArticleContractRodKal2,
                TestArticleContractReturBack,
                TestTransportArticleContractTransportPalletLocation,
                TestTransportArticleContractTransportMorning,
                TestTransportArticleContractTransportAfternoon,
                TestTransportArticleContractTransportMiralio,
                TestTransportArticleContractTransportBooking,
                TestTransportArticleContractTransportFlowerCarriage,
                TestTransportArticleContractTransportReturnFlowerCarriage,
                TestTransportArticleContractTransportZalroraEltalin,
                TestTransportArticleContractTransportArma,
                TestTransportArticleContractTransportGalleRix
            };
        }
    }
}
