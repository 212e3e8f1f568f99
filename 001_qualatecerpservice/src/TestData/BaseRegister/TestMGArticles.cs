/*
 * Defines a single article fixture whose culture and country fields come from the TestCultures and
 * TestCountries fixtures.
 */
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch;

namespace QualaTec.Erp.Service.TestData.BaseRegister
{
    public class TestMGArticles
    {
        /// <summary>
        /// CultureId/CultureName and CountryId/CountryName are copied when this field is
        /// initialized. They always match the "KÅ" culture and the "SE" country as those fixtures
        /// stood at that moment.
        /// </summary>
        public static ArticleContract TestTimjanApelsin = new ArticleContract(true)
        {
            Id = "12560",
            Name = "Timjan apelsin Oran 11cm 028-14 B KRAV SE-EKO-01",
            CultureId = TestCultures.TestCultureRutaBaga.Id,
            CultureName = TestCultures.TestCultureRutaBaga.Name,
            QuantityPerPallet = 24,
            CountryId = TestCountries.TestCountrySweden.Id,
            CountryName = TestCountries.TestCountrySweden.Name,
            LabelType = 300,
            LabelName = "Distributionsetikett",
            ClassId = 1
        };

        public static List<ArticleContract> GetAll()
        {
            return new List<ArticleContract>
            {
                TestTimjanApelsin
            };
        }
    }
}
