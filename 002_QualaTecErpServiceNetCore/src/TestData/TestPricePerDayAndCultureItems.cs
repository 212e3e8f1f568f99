/*
 * Produces eleven price-per-day-and-culture contracts by cloning one template and varying order
 * number, quantities, receipt date and article by the loop index.
 */
using System;
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.TestData.BaseRegister;


namespace QualaTec.Erp.Service.TestData
{
	/// <summary>
	/// Test PricePerDayAndCultureItems
	/// </summary>
	public class TestPricePerDayAndCultureItems
	{
		/// <summary>
		/// Test datum
		/// </summary>
		public static DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

		/// <summary>
		/// Base values for every generated item; GetAll overwrites only OrderNumber, Quantity,
		/// QtyPerUnitOfMeasure and, depending on the branch, ExpectedReceiptDate or the item.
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

		/// <summary>
		/// Hämtar alla TestPricePerDayAndCultureItems
		/// </summary>
		public static List<PricePerDayAndCultureContract> GetAll()
		{
			var pricePerDayAndCultureItems = new List<PricePerDayAndCultureContract>();

			// The bound is inclusive, so i runs from 0 to 10 and produces 11 items with
			// OrderNumber "0" to "10".
			for (var i = 0; i <= 10; i++)
			{
				// The checks run in order, so an index divisible by several numbers takes the
				// first match. Indexes 0, 3, 6 and 9 are dated yesterday, 5 and 10 two days back,
				// 4 and 8 get the transport article, and 1, 2 and 7 keep the template values. For
				// i = 9, Quantity is 9 and QtyPerUnitOfMeasure is 9 × 24 = 216; for i = 0 both are
				// 0.
				if (i%3 == 0)
				{
					var newItem = (PricePerDayAndCultureContract)Template.Clone();
					newItem.OrderNumber = i.ToString();
					newItem.Quantity = i;
					newItem.QtyPerUnitOfMeasure = i*24;
					newItem.ExpectedReceiptDate = Now.AddDays(-1);
					pricePerDayAndCultureItems.Add(newItem);
				}
				else if (i%5 == 0)
				{
					var newItem = (PricePerDayAndCultureContract)Template.Clone();
					newItem.OrderNumber = i.ToString();
					newItem.Quantity = i;
					newItem.QtyPerUnitOfMeasure = i * 24;
					newItem.ExpectedReceiptDate = Now.AddDays(-2);
					pricePerDayAndCultureItems.Add(newItem);
				}
				else if (i % 4 == 0)
				{
					var newItem = (PricePerDayAndCultureContract)Template.Clone();
					newItem.OrderNumber = i.ToString();
					newItem.Quantity = i;
					newItem.QtyPerUnitOfMeasure = i * 24;
					// Only this branch swaps the article. Its ExpectedReceiptDate stays at the
					// template's Now.
					newItem.ItemId = TestArticles.TestTransportArticleContractTransportPalletLocation.Id;
					newItem.Description = TestArticles.TestTransportArticleContractTransportPalletLocation.Name;
					pricePerDayAndCultureItems.Add(newItem);
				}
				else
				{
					var newItem = (PricePerDayAndCultureContract)Template.Clone();
					newItem.OrderNumber = i.ToString();
					newItem.Quantity = i;
					newItem.QtyPerUnitOfMeasure = i * 24;
					pricePerDayAndCultureItems.Add(newItem);
				}

			}

			return pricePerDayAndCultureItems;
		}
	}
}
