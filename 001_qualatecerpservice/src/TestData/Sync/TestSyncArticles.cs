/*
 * Generates sync article contracts by cloning one template and varying each copy by its position.
 * Row j, counting from 1, gets its Id and both EAN numbers raised by j and its descriptions
 * suffixed with j. Each row's ModifiedDate is one day later than the row before, ending on the
 * start date. Rows whose zero-based index is divisible by 6, 2 or 8 get other country, unit,
 * quantity and sub culture values.
 */
using System;
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch.Sync;

namespace QualaTec.Erp.Service.TestData.Sync
{
    public class TestSyncArticles
    {
        /// <summary>
        /// Captured once when the class initializes, with fractions of a second dropped; GetAll
        /// uses it when no startDate is given.
        /// </summary>
        public static DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
        public static SyncArticleContract TemplateArticle = new SyncArticleContract(true)
        {
            Id = "10000",
            Description1 = "Full Description",
            Description2 = "Size and Color Description",
            Description3 = "Lorem Ipsum Latin",
            ArticleType = "L",
            EAN13 = "7391679048657",
            EAN14 = "37391679157145",
            CountryId = "SE",
            StockKeepingUnit = "BR",
            UnitOfMeasure = "K",
            QuantityInPackage = 6,
            QuantityPartPallets = 4,
            QuantityPerPallet = 25,
            QuantityOnPalletPlacement = 25,
            SubCultureId = TestSyncSubCultures.Product_SubCulture01.SubCultureId,
            ModifiedDate = Now
        };

        /// <summary>
        /// The defaults produce 430 rows. A count of zero or less skips the loop and returns an
        /// empty list.
        /// </summary>
        public static List<SyncArticleContract> GetAll(int numOfItems = 430, DateTime? startDate = null)
        {
            var articles = new List<SyncArticleContract>();

            var dNow = startDate ?? Now;
            for (var i = 0; i < numOfItems; i++)
            {
                var j = i + 1;
                var dataRow = (SyncArticleContract)TemplateArticle.Clone();
                // For example, the first row becomes 10001 and the 430th becomes 10430.
                var newId = int.Parse(dataRow.Id) + j;
                dataRow.Id = newId.ToString();
                dataRow.Description1 += " " + j;
                dataRow.Description2 += " " + j;
                dataRow.Description3 += " " + j;
                var newEan13 = long.Parse(dataRow.EAN13) + j;
                dataRow.EAN13 = newEan13.ToString();
                var newEan14 = long.Parse(dataRow.EAN14) + j;
                dataRow.EAN14 = newEan14.ToString();
                if (i % 6 == 0)
                {
                    dataRow.CountryId = "DK";
                    dataRow.StockKeepingUnit = "LÖS";
                }
                if (i % 2 == 0)
                {
                    dataRow.QuantityInPackage = 10;
                    dataRow.QuantityPartPallets = 5;
                    dataRow.QuantityPerPallet = 30;
                    dataRow.QuantityOnPalletPlacement = 30;
                    dataRow.SubCultureId = TestSyncSubCultures.Product_SubCulture02.SubCultureId;
                }
                // Runs after the even-index block and overrides the 30 set there. Row i = 0 ends
                // with DK, LÖS, 10, 5, 30, placement 0 and Product_SubCulture02, while row i = 1
                // keeps the cloned template values.
                if (i % 8 == 0)
                    dataRow.QuantityOnPalletPlacement = 0;


                // With 430 rows, j = 1 gets the start date minus 429 days and j = 430 gets the
                // start date itself.
                var newModifiedDate = dNow.AddDays(-1 * numOfItems).AddDays(j);
                dataRow.ModifiedDate = newModifiedDate;
                articles.Add(dataRow);
            }
            return articles;
        }
    }
}
