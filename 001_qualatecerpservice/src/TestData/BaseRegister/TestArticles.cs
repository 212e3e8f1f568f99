/*
 * Defines article contracts as static fields for tests: goods articles first, then a region of
 * transport articles, all with Sweden as country. Each field is built once, when the class is
 * first used, from culture and country values read off TestCultures and TestCountries, so reading
 * them also initializes those classes. GetAll gathers sixteen of the fields into a new list, and
 * any test that looks articles up by Id or by position depends on the Ids and the order it uses.
 */
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.BisonContracts.Fetch.Label;
using QualaTec.Erp.Service.BisonContracts.Types;

namespace QualaTec.Erp.Service.TestData.BaseRegister
{
    public class TestArticles
    {
        /// <summary>
        /// Warehouse-class article on the rutabaga test culture, 24 per pallet. Its Id adds a
        /// suffix to the code used by TestArticleContractRutaBaga, so the two stay distinct by Id
        /// while sharing culture, country, pallet quantity and label type. Name and LabelName hold
        /// the same text.
        /// </summary>
        public static ArticleContract TestArticleContractDole = new ArticleContract(true)
        {
            Id = "99KÅ21-Dole",
            Name = "Kålrot RB x12kg Kedja (TEST Dole)",
            CultureId = TestCultures.TestCultureRutaBaga.Id,
            CultureName = TestCultures.TestCultureRutaBaga.Name,
            QuantityPerPallet = 24,
            CountryId = TestCountries.TestCountrySweden.Id,
            CountryName = TestCountries.TestCountrySweden.Name,
            LabelType = (int)LabelType.Dole,
            LabelName = "Kålrot RB x12kg Kedja (TEST Dole)",
            ClassId = (int)ArticleClass.WarehouseClass
        };

        /// <summary>
        /// Rutabaga-culture warehouse article with the unsuffixed code as Id; apart from Id and the
        /// text in Name and LabelName it matches TestArticleContractDole field for field.
        /// </summary>
        public static ArticleContract TestArticleContractRutaBaga = new ArticleContract(true)
        {
            Id = "99KÅ20",
            Name = "Kålrot RB x12kg Kedja (TEST)",
            CultureId = TestCultures.TestCultureRutaBaga.Id,
            CultureName = TestCultures.TestCultureRutaBaga.Name,
            QuantityPerPallet = 24,
            CountryId = TestCountries.TestCountrySweden.Id,
            CountryName = TestCountries.TestCountrySweden.Name,
            LabelType = (int)LabelType.Dole,
            LabelName = "Kålrot RB x12kg Kedja (TEST)",
            ClassId = (int)ArticleClass.WarehouseClass
        };

        public static ArticleContract TestArticleContractRutaBaga2 = new ArticleContract(true)
        {
            Id = "99KÅ20",
            Name = "Kålrot RB x12kg Kedja (TEST)",
            CultureId = TestCultures.TestCultureRutaBaga.Id,
            CultureName = TestCultures.TestCultureRutaBaga.Name,
            QuantityPerPallet = 24,
            CountryId = TestCountries.TestCountrySweden.Id,
            CountryName = TestCountries.TestCountrySweden.Name,
            LabelType = (int)LabelType.Dole,
            LabelName = "Kålrot RB x12kg Kedja (TEST)",
            ClassId = (int)ArticleClass.WarehouseClass
        };

        /// <summary>
        /// Article on the TestCultureLok culture; pallet quantity, label type, country and class
        /// are the same as on the rutabaga articles.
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
            LabelType = (int)LabelType.Dole,
            LabelName = "Lök gul strl. x1000kg (TEST)",
            ClassId = (int)ArticleClass.WarehouseClass
        };

        /// <summary>
        /// First of a pair with TestArticleContractRodKal2: both share culture, country, label type
        /// and class, and differ in Id, in the texts and in QuantityPerPallet, which is 24 here
        /// against 12 there.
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
            LabelType = (int)LabelType.Dole,
            LabelName = "Rödkål RB 200g x 12st (TEST)",
            ClassId = (int)ArticleClass.WarehouseClass
        };

        /// <summary>
        /// The only article in this class with a QuantityPerPallet of 12; every other article uses
        /// 24, except TestArticleContractReturBack with 135.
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
            LabelType = (int)LabelType.Dole,
            LabelName = "Rödkål RB 10g x 6st (TEST)",
            ClassId = (int)ArticleClass.WarehouseClass
        };

        /// <summary>
        /// Article outside the warehouse class: LabelType and ClassId are both None, and
        /// QuantityPerPallet is 135 instead of the 24 or 12 used by the other articles.
        /// </summary>
        public static ArticleContract TestArticleContractReturBack = new ArticleContract(true)
        {
            Id = "RBACK",
            Name = "Pant RB (TEST)",
            CultureId = "",
            CultureName = "",
            QuantityPerPallet = 135,
            CountryId = TestCountries.TestCountrySweden.Id,
            CountryName = TestCountries.TestCountrySweden.Name,
            LabelType = (int)LabelType.None,
            LabelName = "Pant RB (TEST)",
            ClassId = (int)ArticleClass.None
        };


        #region "Transport articles"

        /// <summary>
        /// First transport article. It and the rest of the region take their culture from
        /// TestCultureTransportPalletLocation and keep 24 per pallet, Sweden, the same label type
        /// and WarehouseClass, so they differ only in Id, Name and LabelName. This one repeats its
        /// Name as LabelName.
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
            LabelType = (int)LabelType.Dole,
            LabelName = "TR 25 - Transport pallplats",
            ClassId = (int)ArticleClass.WarehouseClass
        };

        /// <summary>
        /// The 09:30 in the Name is only text; no field of the contract holds it as a time.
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
            LabelType = (int)LabelType.Dole,
            LabelName = "",
            ClassId = (int)ArticleClass.WarehouseClass
        };

        /// <summary>
        /// Counterpart of TestTransportArticleContractTransportMorning with Id TR111; its 14:00 is
        /// likewise only part of the Name.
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
            LabelType = (int)LabelType.Dole,
            LabelName = "",
            ClassId = (int)ArticleClass.WarehouseClass
        };

        /// <summary>
        /// Transport article TR114. The field name and the Name text do not match, so refer to it
        /// by Id or by field rather than inferring one from the other.
        /// </summary>
        public static ArticleContract TestTransportArticleContractTransportMiralio = new ArticleContract(true)
        {
            Id = "TR114",
            Name = "Transport Lager Norr",
            CultureId = TestCultures.TestCultureTransportPalletLocation.Id,
            CultureName = TestCultures.TestCultureTransportPalletLocation.Name,
            QuantityPerPallet = 24,
            CountryId = TestCountries.TestCountrySweden.Id,
            CountryName = TestCountries.TestCountrySweden.Name,
            LabelType = (int)LabelType.Dole,
            LabelName = "",
            ClassId = (int)ArticleClass.WarehouseClass
        };

        /// <summary>
        /// Transport article TR31; apart from Id and Name it carries the same values as the other
        /// transport articles after the first.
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
            LabelType = (int)LabelType.Dole,
            LabelName = "",
            ClassId = (int)ArticleClass.WarehouseClass
        };

        /// <summary>
        /// Transport article TR60. GetAll places it directly before TR61,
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
            LabelType = (int)LabelType.Dole,
            LabelName = "",
            ClassId = (int)ArticleClass.WarehouseClass
        };

        /// <summary>
        /// Transport article TR122; GetAll lists it after TR61, although it is declared before it.
        /// </summary>
        public static ArticleContract TestTransportArticleContractTransportZalroraEltalin = new ArticleContract(true)
        {
            Id = "TR122",
            Name = "Åkeri Exempel",
            CultureId = TestCultures.TestCultureTransportPalletLocation.Id,
            CultureName = TestCultures.TestCultureTransportPalletLocation.Name,
            QuantityPerPallet = 24,
            CountryId = TestCountries.TestCountrySweden.Id,
            CountryName = TestCountries.TestCountrySweden.Name,
            LabelType = (int)LabelType.Dole,
            LabelName = "",
            ClassId = (int)ArticleClass.WarehouseClass
        };

        /// <summary>
        /// Transport article TR118 with the shared transport culture and settings; only Id and Name
        /// set it apart.
        /// </summary>
        public static ArticleContract TestTransportArticleContractTransportArma = new ArticleContract(true)
        {
            Id = "TR118",
            Name = "Förpackning Exempel",
            CultureId = TestCultures.TestCultureTransportPalletLocation.Id,
            CultureName = TestCultures.TestCultureTransportPalletLocation.Name,
            QuantityPerPallet = 24,
            CountryId = TestCountries.TestCountrySweden.Id,
            CountryName = TestCountries.TestCountrySweden.Name,
            LabelType = (int)LabelType.Dole,
            LabelName = "",
            ClassId = (int)ArticleClass.WarehouseClass
        };

        /// <summary>
        /// Transport article TR121, the last entry GetAll returns.
        /// </summary>
        public static ArticleContract TestTransportArticleContractTransportGalleRix = new ArticleContract(true)
        {
            Id = "TR121",
            Name = "Matkasse Exempel",
            CultureId = TestCultures.TestCultureTransportPalletLocation.Id,
            CultureName = TestCultures.TestCultureTransportPalletLocation.Name,
            QuantityPerPallet = 24,
            CountryId = TestCountries.TestCountrySweden.Id,
            CountryName = TestCountries.TestCountrySweden.Name,
            LabelType = (int)LabelType.Dole,
            LabelName = "",
            ClassId = (int)ArticleClass.WarehouseClass
        };

        /// <summary>
        /// Transport article TR61. It is declared last, but GetAll places it right after TR60.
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
            LabelType = (int)LabelType.Dole,
            LabelName = "",
            ClassId = (int)ArticleClass.WarehouseClass
        };


        #endregion

        /// <summary>
        /// Builds a new list on each call: the non-transport articles come first, then the
        /// transport articles, with TR61 moved up beside TR60. Tests that index into the sixteen
        /// entries rely on this order. The elements are the field values, so changing the list
        /// itself does not change the fields.
        /// </summary>
        public static List<ArticleContract> GetAll()
        {
            return new List<ArticleContract>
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
