/*
 * Checks the translation reads. Article names come from WEB3030 and resource texts from WEB3020,
 * where APP separates country names from origin texts and KOD holds the country code. Filters on
 * article, language and code narrow the rows, and BisonListFilter sorting and paging pick which
 * row is returned.
 */
using System.Collections.Generic;
using System.Linq;
using QualaTec.Erp.Service.Data;
using Xunit;

namespace QualaTec.Erp.Service.Tests
{
    public class TranslationTests
    {
        private const string Data = @"{
  ""WEB3030"": [ { ""AID"": ""A1"", ""SPRK"": ""EN"", ""AB1"": ""Carrot"" }, { ""AID"": ""A1"", ""SPRK"": ""EN"", ""AB1"": ""Beet"" },
                 { ""AID"": ""A1"", ""SPRK"": ""SV"", ""AB1"": ""Morot"" }, { ""AID"": ""A2"", ""SPRK"": ""EN"", ""AB1"": ""Leek"" } ],
  ""WEB3020"": [ { ""LANG"": ""EN"", ""APP"": ""LABELS_COUNTRY_NAME"", ""KOD"": ""SE"", ""TXT"": ""Sweden"" },
                 { ""LANG"": ""EN"", ""APP"": ""LABELS_COUNTRY_NAME"", ""KOD"": ""NO"", ""TXT"": ""Norway"" },
                 { ""LANG"": ""EN"", ""APP"": ""LABELS_ORIGIN_TEXT"", ""KOD"": ""SE"", ""TXT"": ""Origin Sweden"" },
                 { ""LANG"": ""EN"", ""APP"": ""LABELS_ORIGIN_TEXT"", ""KOD"": ""NO"", ""TXT"": ""Origin Norway"" } ]
}";

        [Fact]
        public void ArticleNamesCountryNamesAndOriginTextsAreTranslated()
        {
            using var erp = new ErpStandIn(Data);

            // A1 has two EN names. Sorting AB1 ascending with limit 1 keeps Beet, and the language
            // list drops the SV row.
            var names = erp.Fetch.GetTranslatedArticleList("A1", new List<string> { "EN" }, new BisonListFilter("AB1", SortTypes.Asc, 0, 1)).data;
            var name = Assert.Single(names);
            Assert.Equal(("A1", "EN", "Beet"), (name.ArticleId, name.ErpLanguageString, name.TranslatedArticleName));

            // Only the LABELS_COUNTRY_NAME row for SE comes back, because the origin text with the
            // same code has a different APP.
            var country = Assert.Single(erp.Fetch.GetTranslatedCountryNames(new List<string> { "SE" }).data);
            Assert.Equal(("EN", "LABELS_COUNTRY_NAME", "SE", "Sweden"), (country.ErpLanguageString, country.RequestedResourceName, country.LanguageCode, country.TranslatedResouceText));
            // With no codes given, sorting KOD ascending and taking one row puts NO before SE.
            Assert.Equal("Norway", Assert.Single(erp.Fetch.GetTranslatedCountryNames(null, new BisonListFilter("KOD", SortTypes.Asc, 0, 1)).data).TranslatedResouceText);
            // An empty code list also applies no code filter, and KOD descending puts SE first
            // among the origin texts.
            Assert.Equal("Origin Sweden", Assert.Single(erp.Fetch.GetTranslatedOriginText(new List<string>(), new BisonListFilter("KOD", SortTypes.Desc, 0, 1)).data).TranslatedResouceText);
        }
    }
}
