/*
 * Builds current delivery contracts for tests from one template whose article, culture, customer
 * and document number come from other test data classes. Lists are made by cloning the template
 * and then changing selected properties on the clones.
 */
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.TestData.BaseRegister;
using System;
using System.Collections.Generic;

namespace QualaTec.Erp.Service.TestData
{
    public class TestCurrentDeliveries
    {
        /// <summary>
        /// Today's local date at midnight, fixed once when the type is first used; the template's
        /// RequestedReceiptDate and OrderReleasedDate are set relative to it, so Now.AddDays(1) is
        /// tomorrow at 00:00.
        /// </summary>
        public static DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

        public static CurrentDeliveryContract TestCurrentDeliveryTemplate = new CurrentDeliveryContract(isUsedOnlyForTesting: true)
        {
            ArticleId = TestArticles.TestArticleContractRutaBaga.Id,
            ArticleDescription = TestArticles.TestArticleContractRutaBaga.Name,
            LineNumber = 10000,
            OrderQuantity = 5,
            QtyPerUnitOfMeasure = 5,
            DocumentNumber = TestFreightDocuments.SolriliaOctoberFirst.FreightDocumentNumber,
            Quantity = 5,
            DirectUnitCost = 5,
            CultureId = TestCultures.TestCultureRutaBaga.Id,
            LineComment = "Test comment",
            GrossWeight = 50,
            DocumentType = 1,
            CustomerName = TestCustomers.TestCustomerSolrilia.Name,
            AllPalletsConfirmed = true,
            PalletName = "Black pallet",
            LineAmount = 100,
            NetWeight = 100,
            OrderUnitOfMeasure = "KG",
            RequestedReceiptDate = Now.AddDays(1),
            IsWeightItem = true,
            QtyOnPallet = 10,
            OrderReleasedDate = Now.AddDays(1),
            UnitOfMeasure = "KG",
            BaseUnitOfMeasureCode = "KG",
            LineVolume = 100
        };

        /// <summary>
        /// Returns three deliveries in a fixed order: the unchanged template, a second with
        /// LineNumber 20000 and Quantity 11 against QtyOnPallet 5, and a third that matches the
        /// template except for a receipt date of Now plus 2 days instead of plus 1.
        /// </summary>
        public static List<CurrentDeliveryContract> GetTestSuitableCurrentDeliveries()
        {
            var result = new List<CurrentDeliveryContract>();
            var first = (CurrentDeliveryContract)TestCurrentDeliveryTemplate.Clone();
            var sec = (CurrentDeliveryContract)TestCurrentDeliveryTemplate.Clone();
            sec.LineNumber = 20000;
            sec.Quantity = 11;
            sec.QtyOnPallet = 5;
            sec.OrderQuantity = 5;
            var expired = (CurrentDeliveryContract)TestCurrentDeliveryTemplate.Clone();
            expired.RequestedReceiptDate = Now.AddDays(2);
            result.Add(first);
            result.Add(sec);
            result.Add(expired);
            return result;
        }

        /// <summary>
        /// Returns count clones of the given template, all with equal field values; a count of 0 or
        /// below yields an empty list, and a null template only fails once the loop body runs.
        /// </summary>
        public static List<CurrentDeliveryContract> GetTestCurrentDeliveries(int count, CurrentDeliveryContract templateCurrentDelivery)
        {
            var result = new List<CurrentDeliveryContract>();
            for (int i = 0; i < count; i++)
            {
                var delivery = (CurrentDeliveryContract)templateCurrentDelivery.Clone();
                result.Add(delivery);
            }
            return result;
        }
    }
}
