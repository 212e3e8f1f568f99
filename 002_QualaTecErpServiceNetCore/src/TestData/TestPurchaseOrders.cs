/*
 * Builds purchase order test data by cloning one of two templates and raising OrderId and
 * OrderLineId per copy, so each generated line in the suite has a distinct line id.
 * GetTestSuitePurchaseOrders chains three batches from GetTestPurchaseOrders: priced lines for
 * TestArticleContractRutaBaga, the same lines at zero unit price, and lines for
 * TestArticleContractReturBack. Receipt dates are offsets from Now, a midnight value fixed when
 * the class initializes.
 */
using System;
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.TestData.BaseRegister;

namespace QualaTec.Erp.Service.TestData
{
    public class TestPurchaseOrders
    {
        /// <summary>
        /// Today's date at midnight local time, captured once. It must stay declared above the
        /// templates, because static initializers run in textual order and a template placed before
        /// it would read default(DateTime).
        /// </summary>
        public static DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

        public static List<PurchaseOrderContract> GetTestSuitePurchaseOrders()
        {
            var purchaseOrders = new List<PurchaseOrderContract>();
            var tplPlanned = (PurchaseOrderContract) TestPurchaseOrderTemplate.Clone();

            var plannedRutaBagaPurchaseOrders = GetTestPurchaseOrders(10, tplPlanned);
            purchaseOrders.AddRange(plannedRutaBagaPurchaseOrders);

            var tplPlannedNoPrice = (PurchaseOrderContract) TestPurchaseOrderTemplate.Clone();
            tplPlannedNoPrice.UnitPrice = 0.00m;
            // Starts the zero-price batch after the first one: with 10 orders before it, OrderId
            // begins at 110 and OrderLineId at 1010, so its four copies get 110–113 and 1010–1013.
            // The price and id offsets are set on the clone, not on the template field.
            tplPlannedNoPrice.OrderId += plannedRutaBagaPurchaseOrders.Count;
            tplPlannedNoPrice.OrderLineId += plannedRutaBagaPurchaseOrders.Count;
            var plannedRutaBagaWithNoPricePurchaseOrders = GetTestPurchaseOrders(4, tplPlannedNoPrice);
            purchaseOrders.AddRange(plannedRutaBagaWithNoPricePurchaseOrders);

            // The RBack template is passed in directly; GetTestPurchaseOrders clones it for each
            // copy, giving OrderId 100–107 and OrderLineId 100000–100007.
            var plannedRetBackPurchaseOrders = GetTestPurchaseOrders(8, TestPurchaseOrderTemplateRBack);
            purchaseOrders.AddRange(plannedRetBackPurchaseOrders);

            return purchaseOrders;
        }

        /// <summary>
        /// Returns count clones of the template, where copy i has OrderId and OrderLineId raised by
        /// i; a count of 0 or less yields an empty list.
        /// </summary>
        public static List<PurchaseOrderContract> GetTestPurchaseOrders(int count, PurchaseOrderContract templatePurchaseOrderContract)
        {
            var purchaseOrders = new List<PurchaseOrderContract>();
            for (int i = 0; i < count; i++)
            {
                var purchaseOrder = (PurchaseOrderContract) templatePurchaseOrderContract.Clone();
                purchaseOrder.OrderId += i;
                purchaseOrder.OrderLineId += i;
                purchaseOrders.Add(purchaseOrder);
            }
            return purchaseOrders;
        }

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
            LineAmount = 12276.60m,
            UnitPrice = 127.88m,
            OrderUnitOfMeasure = "RB",
            OrderQuantity = 96,
            VATInPercentage = 12,
            RecycledPackingCode = "RBACK",
        };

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
            LineAmount = 5400.00m,
            UnitPrice = 40.00m,
            OrderUnitOfMeasure = "ST",
            OrderQuantity = 135,
            VATInPercentage = 12,
            RecycledPackingCode = string.Empty,
        };
    }
}
