/*
 * Builds purchase invoice and credit invoice test data as headers and matching lines. Four static
 * templates hold the base values. Each suite method clones a template and passes it to a
 * generator, which clones it again for every row and makes ids unique. Header Ids and line
 * HeaderIds get the header index appended as text, while LineId gets the row index added as a
 * number. Because both start from "100", line HeaderIds match header Ids by index. Purchase data
 * gives 5 headers with 10 lines each, and credit data gives 2 headers with 5 lines each.
 */
using System;
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.BisonContracts.Types;
using QualaTec.Erp.Service.TestData.BaseRegister;

namespace QualaTec.Erp.Service.TestData
{
	/// <summary>
	/// TestPurchaseInvOrders
	/// </summary>
	public class TestPurchaseInvOrders
	{
		/// <summary>
		/// Nu...
		/// </summary>
		public static DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

		/// <summary>
		/// Amount 11280 equals the line template's 240 × 47. AmountWithVAT 12633.60 is 11280 plus
		/// the line's 12 percent VAT.
		/// </summary>
		public static PurchaseInvoiceOrderHeaderContract TestPurchaseInvOrderHeaderTemplate = new PurchaseInvoiceOrderHeaderContract(true)
		{
			Id = "100",
			OrderId = "10",
				CurrencyId = "SEK",
				DueDate = Now,
				PayToVendorId = TestVendors.TestVendorAlfredPedersen.Id,
				PayToName = TestVendors.TestVendorAlfredPedersen.Name,
				PayToAddress = TestVendors.TestVendorAlfredPedersen.Address,
				PayToPostCode = TestVendors.TestVendorAlfredPedersen.PostCode,
				PayToCity = TestVendors.TestVendorAlfredPedersen.City,
				PostingDate = Now.AddDays(1),
				VendorInvoiceId = TestVendors.TestVendorSolrilia.Id,
				YourReference = "Reference",
				Amount = 11280m,
				AmountWithVAT = 12633.60m
		};

		/// <summary>
		/// Same values as the purchase header template. Its generated Ids "1000" and "1001"
		/// coincide with the first two purchase header Ids.
		/// </summary>
		public static PurchaseInvoiceOrderHeaderContract TestCreditInvOrderHeaderTemplate = new PurchaseInvoiceOrderHeaderContract(true)
		{
			Id = "100",
			OrderId = "10",
				CurrencyId = "SEK",
				DueDate = Now,
				PayToVendorId = TestVendors.TestVendorAlfredPedersen.Id,
				PayToName = TestVendors.TestVendorAlfredPedersen.Name,
				PayToAddress = TestVendors.TestVendorAlfredPedersen.Address,
				PayToPostCode = TestVendors.TestVendorAlfredPedersen.PostCode,
				PayToCity = TestVendors.TestVendorAlfredPedersen.City,
				PostingDate = Now.AddDays(1),
				VendorInvoiceId = TestVendors.TestVendorSolrilia.Id,
				YourReference = "Reference",
				Amount = 11280m,
				AmountWithVAT = 12633.60m
		};

		/// <summary>
		/// LineAmount = Quantity × DirectUnitCost = 240 × 47 = 11280, and AmountIncludingVAT adds
		/// 12 percent to reach 12633.60. Type stores the LineType enum as an int.
		/// </summary>
		public static PurchaseInvoiceOrderLineContract TestPurchaseInvOrderLineTemplate = new PurchaseInvoiceOrderLineContract(true)
		{
			HeaderId = "100",
				LineId = 10000,
				ArticleId = TestArticles.TestArticleContractRutaBaga.Id,
				ArticleName = TestArticles.TestArticleContractRutaBaga.Name,
				QuantityBase = 240m,
				Quantity = 240m,
				UnitOfMeasureCode = "KG",
				DirectUnitCost = 47m,
				UnitPriceLCY = 0,
				LineAmount = 11280m,
				LineDiscountPercentage = 0,
				LineDiscountAmount = 0,
				AutoAccGroup = "AutoAccGroup",
				PeriodicTemplateId = "PTI",
				PeriodicStartingDate = Now.AddDays(3),
				Amount = 11280m,
				AmountIncludingVAT = 12633.60m,
				ExpectedReceiptDate = Now,
				VATInPercentage = 12,
				GenProdPostingGroup = "32",
				CultureItemId = TestCultures.TestCultureRutaBaga.Id,
				Type = (int)LineType.Item,
				SetOffLineType = BisonContracts.Types.SetOffLineType.None,
				ReCycledPackingId = string.Empty,
				OrderQuantity = 240m,
				OrderUnitOfMeasure = "LD",
				ExpenseToLineNo = 0,
				LineComment = "LineComment"
		};

		/// <summary>
		/// Identical to the purchase line template except for LineComment, the only field that
		/// distinguishes credit lines from purchase lines.
		/// </summary>
		public static PurchaseInvoiceOrderLineContract TestCreditInvOrderLineTemplate = new PurchaseInvoiceOrderLineContract(true)
		{
			HeaderId = "100",
				LineId = 10000,
				ArticleId = TestArticles.TestArticleContractRutaBaga.Id,
				ArticleName = TestArticles.TestArticleContractRutaBaga.Name,
				QuantityBase = 240m,
				Quantity = 240m,
				UnitOfMeasureCode = "KG",
				DirectUnitCost = 47m,
				UnitPriceLCY = 0,
				LineAmount = 11280m,
				LineDiscountPercentage = 0,
				LineDiscountAmount = 0,
				AutoAccGroup = "AutoAccGroup",
				PeriodicTemplateId = "PTI",
				PeriodicStartingDate = Now.AddDays(3),
				Amount = 11280m,
				AmountIncludingVAT = 12633.60m,
				ExpectedReceiptDate = Now,
				VATInPercentage = 12,
				GenProdPostingGroup = "32",
				CultureItemId = TestCultures.TestCultureRutaBaga.Id,
				Type = (int)LineType.Item,
				SetOffLineType = BisonContracts.Types.SetOffLineType.None,
				ReCycledPackingId = string.Empty,
				OrderQuantity = 240m,
				OrderUnitOfMeasure = "LD",
				ExpenseToLineNo = 0,
				LineComment = "LineComment Credit"
		};

		/// <summary>
		/// Passes a clone of the template, not the static field, to the generator and returns the
		/// five headers it builds.
		/// </summary>
		public static List<PurchaseInvoiceOrderHeaderContract> GetTestSuitePurchaseInvOrderHeaders()
		{
			var purchaseInvoiceOrderHeaders = new List<PurchaseInvoiceOrderHeaderContract>();

			var templatePurchaseInvOrderHeader = (PurchaseInvoiceOrderHeaderContract)TestPurchaseInvOrderHeaderTemplate.Clone();
			var newHeaders = GetTestPurchaseInvOrderHeaders(5, templatePurchaseInvOrderHeader);
			
			purchaseInvoiceOrderHeaders.AddRange(newHeaders);

			return purchaseInvoiceOrderHeaders;
		}

		/// <summary>
		/// Same pattern as the purchase suite, but with the credit template and two headers.
		/// </summary>
		public static List<PurchaseInvoiceOrderHeaderContract> GetTestSuiteCreditInvOrderHeaders()
		{
			var creditInvoiceOrderHeaders = new List<PurchaseInvoiceOrderHeaderContract>();

			var templateCreditInvOrderHeader = (PurchaseInvoiceOrderHeaderContract)TestCreditInvOrderHeaderTemplate.Clone();
			var newHeaders = GetTestCreditInvOrderHeaders(2, templateCreditInvOrderHeader);

			creditInvoiceOrderHeaders.AddRange(newHeaders);

			return creditInvoiceOrderHeaders;
		}

		/// <summary>
		/// Each header starts from a fresh clone of the given template; a count of 0 or less yields
		/// an empty list.
		/// </summary>
		public static List<PurchaseInvoiceOrderHeaderContract> GetTestPurchaseInvOrderHeaders(int count, PurchaseInvoiceOrderHeaderContract templatePurchaseInvOrderHeader)
		{
			var purchaseOrderHeaders = new List<PurchaseInvoiceOrderHeaderContract>();

			for (var i = 0; i < count; i++)
			{
				var newHeader = (PurchaseInvoiceOrderHeaderContract)templatePurchaseInvOrderHeader.Clone();
				
				// These lines concatenate strings rather than add numbers. With Id "100" and
				// OrderId "10", i = 3 gives Id "1003" and OrderId "103". An index of 10 or more
				// appends two digits, so i = 10 gives "10010".
				newHeader.Id += i.ToString(); 
				newHeader.OrderId += i.ToString(); 

				purchaseOrderHeaders.Add(newHeader);
			}

			return purchaseOrderHeaders;
		}

		/// <summary>
		/// Same generation as GetTestPurchaseInvOrderHeaders, applied to the credit template passed
		/// in.
		/// </summary>
		public static List<PurchaseInvoiceOrderHeaderContract> GetTestCreditInvOrderHeaders(int count, PurchaseInvoiceOrderHeaderContract templateCreditInvOrderHeader)
		{
			var purchaseOrderHeaders = new List<PurchaseInvoiceOrderHeaderContract>();

			for (var i = 0; i < count; i++)
			{
				var newHeader = (PurchaseInvoiceOrderHeaderContract)templateCreditInvOrderHeader.Clone();

				newHeader.Id += i.ToString();
				newHeader.OrderId += i.ToString();

				purchaseOrderHeaders.Add(newHeader);
			}

			return purchaseOrderHeaders;
		}

		public static List<PurchaseInvoiceOrderLineContract> GetTestSuitePurchaseInvOrderLines()
		{
			var purchaseInvoiceOrderLines = new List<PurchaseInvoiceOrderLineContract>();

			var templatePurchaseInvOrderLine = (PurchaseInvoiceOrderLineContract)TestPurchaseInvOrderLineTemplate.Clone();

			// 5 headers × 10 rows gives 50 lines, with HeaderIds "1000" to "1004" and LineIds
			// 10000 to 10009 under each.
			var newLines = GetTestPurchaseInvOrderLines(5, 10, templatePurchaseInvOrderLine);
			
			purchaseInvoiceOrderLines.AddRange(newLines);

			return purchaseInvoiceOrderLines;
		}

		public static List<PurchaseInvoiceOrderLineContract> GetTestSuiteCreditInvOrderLines()
		{
			var creditInvoiceOrderLines = new List<PurchaseInvoiceOrderLineContract>();

			var templateCreditInvOrderLine = (PurchaseInvoiceOrderLineContract)TestCreditInvOrderLineTemplate.Clone();

			// 2 headers × 5 rows gives 10 credit lines, with HeaderIds "1000" and "1001".
			var newLines = GetTestCreditInvOrderLines(2, 5, templateCreditInvOrderLine);

			creditInvoiceOrderLines.AddRange(newLines);

			return creditInvoiceOrderLines;
		}

		/// <summary>
		/// Emits countHeaders × countRows lines, grouped by header index, with the row index as the
		/// inner loop.
		/// </summary>
		public static List<PurchaseInvoiceOrderLineContract> GetTestPurchaseInvOrderLines(int countHeaders, int countRows, PurchaseInvoiceOrderLineContract templatePurchaseInvOrderLine)
		{
			var purchaseOrderLines = new List<PurchaseInvoiceOrderLineContract>();

			for (var i = 0; i < countHeaders; i++)
			{
				for (var j = 0; j < countRows; j++)
				{
					var newLine = (PurchaseInvoiceOrderLineContract)templatePurchaseInvOrderLine.Clone();

					// HeaderId is text and gets the header index appended. It therefore matches
					// the Id that the header generator gives header i when both templates start
					// from "100".
					newLine.HeaderId += i.ToString();
					// LineId is numeric, so the row index is added: row 4 gives 10000 + 4 = 10004.
					newLine.LineId += j;
					
					purchaseOrderLines.Add(newLine);
				}
			}

			return purchaseOrderLines;
		}

		/// <summary>
		/// Mirrors GetTestPurchaseInvOrderLines for the credit template. The two must build ids the
		/// same way so that lines stay matched to the headers from GetTestCreditInvOrderHeaders.
		/// </summary>
		public static List<PurchaseInvoiceOrderLineContract> GetTestCreditInvOrderLines(int countHeaders, int countRows, PurchaseInvoiceOrderLineContract templateCreditInvOrderLine)
		{
			var purchaseOrderLines = new List<PurchaseInvoiceOrderLineContract>();

			for (var i = 0; i < countHeaders; i++)
			{
				for (var j = 0; j < countRows; j++)
				{
					var newLine = (PurchaseInvoiceOrderLineContract)templateCreditInvOrderLine.Clone();

					newLine.HeaderId += i.ToString();
					newLine.LineId += j;

					purchaseOrderLines.Add(newLine);
				}
			}

			return purchaseOrderLines;
		}
	}
}
