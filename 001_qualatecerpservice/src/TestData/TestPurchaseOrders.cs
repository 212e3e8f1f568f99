/*
 * Generates purchase order lines as test data by cloning two static templates and adding the row
 * index to their integer keys. The suite method joins three batches made by the same builder:
 * priced orders, zero-priced orders that continue the numbering, and orders for a second article.
 */
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.TestData.BaseRegister;
using System;
using System.Collections.Generic;

namespace QualaTec.Erp.Service.TestData
{
    public class TestPurchaseOrders
    {
        /// <summary>
        /// Today at midnight, fixed when the class is initialized and used for the receipt dates
        /// below.
        /// </summary>
        public static DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

        /// <summary>
        /// Base order: OrderId 100 and OrderLineId 1000 get the row index added by the builder.
        /// </summary>
        public static PurchaseOrderContract TestPurchaseOrderTemplate = new PurchaseOrderContract(true)
        {
            OrderId = 100,
            OrderLineId = 1000,
            ArticleId = TestArticles.TestArticleContractRutaBaga.Id,
            ArticleName = TestArticles.TestArticleContractRutaBaga.Name,
            Blocked = string.Empty,
            ExpectedReceiptDate = Now.AddDays(1),
            RequestedReceiptDate = Now.AddDays(2),
            Quantity = 96,
            UnitOfMeasure = "St",
            LineAmount = 12276.60M,
            UnitPrice = 127.88M,
            OrderUnitOfMeasure = "RB",
            OrderQuantity = 96,
            VATInPercentage = 12,
            RecycledPackingCode ="RBACK"
        };

        /// <summary>
        /// Template for the second article, starting OrderLineId at 100000 and leaving
        /// RecycledPackingCode empty; LineAmount is Quantity × UnitPrice, 135 × 40 = 5400.
        /// </summary>
        public static PurchaseOrderContract TestPurchaseOrderTemplateRBack = new PurchaseOrderContract(true)
        {
            OrderId = 100,
            OrderLineId = 100000,
            ArticleId = TestArticles.TestArticleContractReturBack.Id,
            ArticleName = TestArticles.TestArticleContractReturBack.Name,
            Blocked = string.Empty,
            ExpectedReceiptDate = Now.AddDays(1),
            RequestedReceiptDate = Now.AddDays(2),
            Quantity = 135,
            UnitOfMeasure = "St",
            LineAmount = 5400,
            UnitPrice = 40,
            OrderUnitOfMeasure = "ST",
            OrderQuantity = 135,
            VATInPercentage = 12,
            RecycledPackingCode = string.Empty
        };

        /// <summary>
        /// Returns 22 orders: 10 priced, 4 at zero price, then 8 for the second article.
        /// </summary>
        public static List<PurchaseOrderContract> GetTestSuitePurchaseOrders()
        {
            var result = new List<PurchaseOrderContract>();
            var template = (PurchaseOrderContract)TestPurchaseOrderTemplate.Clone();

            var orders = GetTestPurchaseOrders(10, template);

            result.AddRange(orders);

            // The second batch starts right after the first, OrderId 100 + 10 = 110 and
            // OrderLineId 1000 + 10 = 1010, giving orders 110 to 113 with UnitPrice zero; it is
            // cloned from the static template, not from a first-batch order.
            var existing = (PurchaseOrderContract)TestPurchaseOrderTemplate.Clone();
            existing.UnitPrice = 0.0M;
            existing.OrderId = template.OrderId + orders.Count;
            existing.OrderLineId = template.OrderLineId + orders.Count;
            var existingOrders = GetTestPurchaseOrders(4, existing);
            result.AddRange(existingOrders);

            // Passed without a prior clone because the builder clones every row; these eight
            // orders reuse OrderIds 100 to 107 alongside OrderLineIds 100000 to 100007.
            var rbackOrders = GetTestPurchaseOrders(8, TestPurchaseOrderTemplateRBack);
            result.AddRange(rbackOrders);

            return result;

        }

        /// <summary>
        /// Adds the index to both keys, so count rows cover consecutive OrderIds and OrderLineIds;
        /// a count of zero or below gives an empty list.
        /// </summary>
        public static List<PurchaseOrderContract> GetTestPurchaseOrders(int count, PurchaseOrderContract templatePurchaseOrderContract)
        {
            var result = new List<PurchaseOrderContract>();

            for (int i = 0; i < count; i++)
            {
                var order = (PurchaseOrderContract)templatePurchaseOrderContract.Clone();
                order.OrderId += i;
                order.OrderLineId += i;
                result.Add(order);
            }

            return result;
        }
    }
}
