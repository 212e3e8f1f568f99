/*
 * Produces purchase-price lines for tests. GetAll clones one static template eleven times and
 * changes order number, quantities, receipt date and item by index. The template is filled from
 * the test culture, article and vendor registers. Now is declared first so its initializer runs
 * before Template's, and it holds today at midnight.
 */
using System;
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.TestData.BaseRegister;

namespace QualaTec.Erp.Service.TestData
{
    public class TestPricePerDayAndCultureItems
    {
        public static DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

        /// <summary>
        /// Every clone keeps LineNumber 10000, the vendor, the unit codes and the costs; GetAll
        /// overwrites only the fields set in each branch.
        /// </summary>
        public static PricePerDayAndCultureContract Template = new PricePerDayAndCultureContract(true)
        {
            LineNumber = 10000,
            QtyPerUnitOfMeasure = 5,
            Quantity = 5,
            DirectUnitCost = 199,
            CultureId = TestCultures.TestCultureRutaBaga.Id,
            LineAmount = 100,
            OrderUnitOfMeasure = "KG",
            Description = TestArticles.TestArticleContractRutaBaga.Name,
            OrderNumber = "123456",
            ItemId = TestArticles.TestArticleContractRutaBaga.Id,
            VendorId = TestVendors.TestVendorSolrilia.Id,
            PalletTypeDescription = "Black Pallet",
            OrderQty = 2,
            ExpectedReceiptDate = Now,
            UnitOfMeasureCode = "KG"
        };

        public static List<PricePerDayAndCultureContract> GetAll()
        {
            var list = new List<PricePerDayAndCultureContract>();
            // i = 0..10 inclusive gives eleven lines. OrderNumber becomes i as text and
            // QtyPerUnitOfMeasure becomes i * 24, e.g. "7" and 168 for i = 7, or "0" and 0 for i =
            // 0.
            for (var i = 0; i <= 10; i++)
            {
                // Checked before 5 and 4, so i = 0 lands here: i = 0, 3, 6, 9 are due yesterday.
                if (i % 3 == 0)
                {
                    var item = (PricePerDayAndCultureContract) Template.Clone();
                    item.OrderNumber = i.ToString();
                    item.Quantity = i;
                    item.QtyPerUnitOfMeasure = i * 24;
                    item.ExpectedReceiptDate = Now.AddDays(-1);
                    list.Add(item);
                }
                else if (i % 5 == 0)
                {
                    var item = (PricePerDayAndCultureContract) Template.Clone();
                    item.OrderNumber = i.ToString();
                    item.Quantity = i;
                    item.QtyPerUnitOfMeasure = i * 24;
                    item.ExpectedReceiptDate = Now.AddDays(-2);
                    list.Add(item);
                }
                else if (i % 4 == 0)
                {
                    var item = (PricePerDayAndCultureContract) Template.Clone();
                    item.OrderNumber = i.ToString();
                    item.Quantity = i;
                    item.QtyPerUnitOfMeasure = i * 24;
                    item.ItemId = TestArticles.TestTransportArticleContractTransportPalletLocation.Id;
                    item.Description = TestArticles.TestTransportArticleContractTransportPalletLocation.Name;
                    list.Add(item);
                }
                else
                {
                    var item = (PricePerDayAndCultureContract) Template.Clone();
                    item.OrderNumber = i.ToString();
                    item.Quantity = i;
                    item.QtyPerUnitOfMeasure = i * 24;
                    list.Add(item);
                }
            }
            return list;
        }
    }
}
