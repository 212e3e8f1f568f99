using System.Linq;
using QualaTec.Erp.Service.BisonContracts.Post;
using QualaTec.Erp.Service.Data;
using Xunit;

namespace QualaTec.Erp.Service.Tests
{
    public class ForecastTests
    {
        private const string Data = @"{
  ""WEB3510"": [
    { ""LNR"": ""V1"", ""PGR"": ""POT"", ""SPGR"": ""EARLY"", ""PRID"": ""F1"", ""BEN"": ""Potatoes"", ""WEEK1"": 10, ""PRG1"": 1, ""BOK1"": 2, ""ORD1"": 3, ""RST1"": 4,
      ""WEEK2"": 11, ""PRG2"": 5, ""BOK2"": 6, ""ORD2"": 7, ""RST2"": 8, ""WEEK3"": 12, ""PRG3"": 9, ""BOK3"": 10, ""ORD3"": 11, ""RST3"": 12 },
    { ""LNR"": ""V1"", ""PGR"": ""POT"", ""SPGR"": ""EARLY"", ""PRID"": ""F2"" },
    { ""LNR"": ""V1"", ""PGR"": ""POT"", ""SPGR"": ""LATE"", ""PRID"": ""F3"" },
    { ""LNR"": ""V2"", ""PGR"": ""POT"", ""SPGR"": ""EARLY"", ""PRID"": ""F4"" } ]
}";

        [Fact]
        public void ForecastIsListedPostedAndExported()
        {
            using var erp = new ErpStandIn(Data);

            // F3 has another sub-culture and F4 another vendor, so V1, POT and EARLY leave F1 and
            // F2, sorted by PRID descending.
            var list = erp.Fetch.GetForecastList("V1", 10, "POT", "EARLY", new BisonListFilter("PRID", SortTypes.Desc, null, null)).data;
            Assert.Equal(new[] { "F2", "F1" }, list.Select(x => x.ForecastId));
            var f = list[1];
            // Each of the three weeks reads from fields with the suffix 1 to 3: WEEK is the week,
            // PRG the forecast, BOK booked, ORD ordered and RST left.
            Assert.Equal(("V1", "Potatoes", 10, 1, 2, 3, 4), (f.VendorId, f.ArticleDescription, f.Week1, f.Forecast1, f.Booked1, f.Ordered1, f.Left1));
            Assert.Equal((11, 5, 6, 7, 8, 12, 9, 10, 11, 12), (f.Week2, f.Forecast2, f.Booked2, f.Ordered2, f.Left2, f.Week3, f.Forecast3, f.Booked3, f.Ordered3, f.Left3));

            // The answer echoes the forecast id, week and amount, while the posted body carries
            // the vendor as LNR.
            var answer = erp.Post.PostForecast(new ForecastPostContract { VendorId = "V1", ForecastId = "F1", Week = 11, Forecast = 40 });
            Assert.Equal(("F1", 11, 40), (answer.ForecastId, answer.Week, answer.Forecast));
            Assert.Equal("V1", (string)erp.Stand.Posted("WEB3510", "update").Single()["LNR"]);

            Assert.True(erp.Post.PostExportForecast(new ForecastExportPostContract { VendorId = "V1", Email = "a@b.se", WeekFrom = 10, WeekTo = 12 }).Success);
            var export = erp.Stand.Posted("WEB3510", "export").Single();
            // The export fields are LNR, EMAI, and WEEKF and WEEKT for the week range.
            Assert.Equal("V1|a@b.se|10|12", string.Join("|", export["LNR"], export["EMAI"], export["WEEKF"], export["WEEKT"]));
        }
    }
}
