/*
 * Builds purchase invoice and credit order headers and lines as test data by cloning static
 * templates and putting the loop index onto their keys. Each suite method clones a template and
 * passes it to a builder. The builder clones it again once per row and appends the index to the
 * string ids, so the static templates keep their base values as long as Clone returns a separate
 * object. Line builders append the header index to HeaderId just as header builders append it to
 * Id. Lines built with the same header count therefore point at the generated headers, for example
 * "1000" to "1004".
 */
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.BisonContracts.Types;
using QualaTec.Erp.Service.TestData.BaseRegister;
using System;
using System.Collections.Generic;

namespace QualaTec.Erp.Service.TestData
{
    public class TestPurchaseInvOrders
    {
        /// <summary>
        /// Today's date with the time cut to midnight, read once when the class is first
        /// initialized, so every date derived from it during one run agrees even if the run crosses
        /// midnight.
        /// </summary>
        public static DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
        /// <summary>
        /// Base invoice header: Id "100" and OrderId "10" get an index suffix in the builders.
        /// Amount matches the line template, 240 × 47 = 11280, and AmountWithVAT adds the line's 12
        /// percent VAT, 11280 × 1.12 = 12633.60. The pay-to fields copy one vendor fixture while
        /// VendorInvoiceId takes a different vendor fixture's Id.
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
            Amount = 11280M,
            AmountWithVAT = 12633.60M
        };

        /// <summary>
        /// Credit header base with the same values as the invoice header template, held as its own
        /// instance and cloned by the credit builders.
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
            Amount = 11280M,
            AmountWithVAT = 12633.60M
        };


        /// <summary>
        /// Base invoice line: HeaderId "100" gets the header index appended and LineId 10000 gets
        /// the row index added. LineAmount and Amount equal Quantity × DirectUnitCost, 240 × 47 =
        /// 11280, and AmountIncludingVAT applies VATInPercentage 12, giving 12633.60.
        /// </summary>
        public static PurchaseInvoiceOrderLineContract TestPurchaseInvOrderLineTemplate = new PurchaseInvoiceOrderLineContract(true)
        {
            HeaderId = "100",
            LineId = 10000,
            ArticleId = TestArticles.TestArticleContractRutaBaga.Id,
            ArticleName = TestArticles.TestArticleContractRutaBaga.Name,
            QuantityBase = 240M,
            Quantity = 240M,
            UnitOfMeasureCode = "KG",
            DirectUnitCost = 47M,
            UnitPriceLCY = 0M,
            LineAmount = 11280M,
            LineDiscountPercentage = 0M,
            LineDiscountAmount = 0M,
            AutoAccGroup = "AutoAccGroup",
            PeriodicTemplateId = "PTI",
            PeriodicStartingDate = Now.AddDays(3),
            Amount = 11280M,
            AmountIncludingVAT = 12633.60M,
            ExpectedReceiptDate = Now,
            VATInPercentage = 12M,
            GenProdPostingGroup = "32",
            CultureItemId = TestCultures.TestCultureRutaBaga.Id,
            Type = 2,
            SetOffLineType = SetOffLineType.None,
            ReCycledPackingId = string.Empty,
            OrderQuantity = 240M,
            OrderUnitOfMeasure = "LD",
            ExpenseToLineNo = 0,
            LineComment = "LineComment"
        };

        /// <summary>
        /// Credit line base, differing from the invoice line template only in LineComment.
        /// </summary>
        public static PurchaseInvoiceOrderLineContract TestCreditInvOrderLineTemplate = new PurchaseInvoiceOrderLineContract(true)
        {
            HeaderId = "100",
            LineId = 10000,
            ArticleId = TestArticles.TestArticleContractRutaBaga.Id,
            ArticleName = TestArticles.TestArticleContractRutaBaga.Name,
            QuantityBase = 240M,
            Quantity = 240M,
            UnitOfMeasureCode = "KG",
            DirectUnitCost = 47M,
            UnitPriceLCY = 0M,
            LineAmount = 11280M,
            LineDiscountPercentage = 0M,
            LineDiscountAmount = 0M,
            AutoAccGroup = "AutoAccGroup",
            PeriodicTemplateId = "PTI",
            PeriodicStartingDate = Now.AddDays(3),
            Amount = 11280M,
            AmountIncludingVAT = 12633.60M,
            ExpectedReceiptDate = Now,
            VATInPercentage = 12M,
            GenProdPostingGroup = "32",
            CultureItemId = TestCultures.TestCultureRutaBaga.Id,
            Type = 2,
            SetOffLineType = SetOffLineType.None,
            ReCycledPackingId = string.Empty,
            OrderQuantity = 240M,
            OrderUnitOfMeasure = "LD",
            ExpenseToLineNo = 0,
            LineComment = "LineComment Credit"
        };

        /// <summary>
        /// Returns five invoice headers with Ids "1000" to "1004" and OrderIds "100" to "104".
        /// </summary>
        public static List<PurchaseInvoiceOrderHeaderContract> GetTestSuitePurchaseInvOrderHeaders()
        {
            var result = new List<PurchaseInvoiceOrderHeaderContract>();
            var template = (PurchaseInvoiceOrderHeaderContract)TestPurchaseInvOrderHeaderTemplate.Clone();

            var invoices = GetTestPurchaseInvOrderHeaders(5, template);
            result.AddRange(invoices);

            return result;

        }

        /// <summary>
        /// Returns two credit headers, Ids "1000" and "1001", which are the same Ids as the first
        /// two invoice headers.
        /// </summary>
        public static List<PurchaseInvoiceOrderHeaderContract> GetTestSuiteCreditInvOrderHeaders()
        {
            var result = new List<PurchaseInvoiceOrderHeaderContract>();
            var template = (PurchaseInvoiceOrderHeaderContract)TestCreditInvOrderHeaderTemplate.Clone();
            var credits = GetTestCreditInvOrderHeaders(2, template);
            result.AddRange(credits);

            return result;

        }

        /// <summary>
        /// Produces count clones of the given header in index order; a count of zero or below
        /// yields an empty list.
        /// </summary>
        public static List<PurchaseInvoiceOrderHeaderContract> GetTestPurchaseInvOrderHeaders(int count, PurchaseInvoiceOrderHeaderContract templatePurchaseInvOrderHeader)
        {
            var result = new List<PurchaseInvoiceOrderHeaderContract>();

            for (int i = 0; i < count; i++)
            {
                var invHeader = (PurchaseInvoiceOrderHeaderContract)templatePurchaseInvOrderHeader.Clone();
                // String concatenation, not addition: index 3 turns Id "100" into "1003" and
                // OrderId "10" into "103"; from index 10 the suffix has two digits, so Id becomes
                // "10010".
                invHeader.Id += i.ToString();
                invHeader.OrderId += i.ToString();
                result.Add(invHeader);
            }

            return result;
        }

        /// <summary>
        /// Same construction as the invoice header builder, applied to the credit template passed
        /// in.
        /// </summary>
        public static List<PurchaseInvoiceOrderHeaderContract> GetTestCreditInvOrderHeaders(int count, PurchaseInvoiceOrderHeaderContract templateCreditInvOrderHeader)
        {
            var result = new List<PurchaseInvoiceOrderHeaderContract>();

            for (int i = 0; i < count; i++)
            {
                var invHeader = (PurchaseInvoiceOrderHeaderContract)templateCreditInvOrderHeader.Clone();
                invHeader.Id += i.ToString();
                invHeader.OrderId += i.ToString();
                result.Add(invHeader);
            }

            return result;
        }

        /// <summary>
        /// Fifty lines, five headers times ten rows, whose HeaderIds "1000" to "1004" match the
        /// invoice header suite.
        /// </summary>
        public static List<PurchaseInvoiceOrderLineContract> GetTestSuitePurchaseInvOrderLines()
        {
            var result = new List<PurchaseInvoiceOrderLineContract>();

            var templateLine = (PurchaseInvoiceOrderLineContract)TestPurchaseInvOrderLineTemplate.Clone();

            var invoiceLines = GetTestPurchaseInvOrderLines(5, 10, templateLine);
            result.AddRange(invoiceLines);

            return result;
        }

        /// <summary>
        /// Ten lines, two headers times five rows, whose HeaderIds "1000" and "1001" match the two
        /// credit headers.
        /// </summary>
        public static List<PurchaseInvoiceOrderLineContract> GetTestSuiteCreditInvOrderLines()
        {
            var result = new List<PurchaseInvoiceOrderLineContract>();

            var templateCredInvOrdLine = (PurchaseInvoiceOrderLineContract)TestCreditInvOrderLineTemplate.Clone();

            var lines = GetTestCreditInvOrderLines(2, 5, templateCredInvOrdLine);
            result.AddRange(lines);

            return result;
        }

        /// <summary>
        /// Emits countHeaders × countRows clones grouped by header, because the header loop is the
        /// outer one; either count at zero or below gives an empty list.
        /// </summary>
        public static List<PurchaseInvoiceOrderLineContract> GetTestPurchaseInvOrderLines(int countHeaders, int countRows, PurchaseInvoiceOrderLineContract templatePurchaseInvOrderLine)
        {
            var result = new List<PurchaseInvoiceOrderLineContract>();

            for (int i = 0; i < countHeaders; i++)
            {
                for (int j = 0; j < countRows; j++)
                {
                    var line = (PurchaseInvoiceOrderLineContract)templatePurchaseInvOrderLine.Clone();
                    // HeaderId is a string, so the header index is appended, while LineId is an
                    // int, so the row index is added: header 2, row 7 yields HeaderId "1002" and
                    // LineId 10007.
                    line.HeaderId += i.ToString();
                    line.LineId += j;
                    result.Add(line);
                }
            }

            return result;
        }

        /// <summary>
        /// Same nesting and key scheme as the invoice line builder, applied to the credit line
        /// template.
        /// </summary>
        public static List<PurchaseInvoiceOrderLineContract> GetTestCreditInvOrderLines(int countHeaders, int countRows, PurchaseInvoiceOrderLineContract templateCreditInvOrderLine)
        {
            var result = new List<PurchaseInvoiceOrderLineContract>();

            for (int i = 0; i < countHeaders; i++)
            {
                for (int j = 0; j < countRows; j++)
                {
                    var line = (PurchaseInvoiceOrderLineContract)templateCreditInvOrderLine.Clone();
                    line.HeaderId += i.ToString();
                    line.LineId += j;
                    result.Add(line);
                }
            }

            return result;
        }

    }
}
