/*
 * Builds current delivery records for tests from one template. The template uses the rutabaga
 * article and culture, the Solrilia customer name and a Solrilia freight document number.
 * GetTestSuitableCurrentDeliveries returns three variants of the template, and
 * GetTestCurrentDeliveries returns any number of clones of a template supplied by the caller.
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
        /// Today's local date at midnight, taken once when the class is first used. Later reads
        /// keep that date even if the process runs past midnight, and the template's receipt and
        /// release dates are fixed from it at the same moment.
        /// </summary>
        public static DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

        /// <summary>
        /// Current delivery
        /// </summary>
        public static CurrentDeliveryContract TestCurrentDeliveryTemplate = new CurrentDeliveryContract(true)
        {
            ArticleId = BaseRegister.TestArticles.TestArticleContractRutaBaga.Id,
            ArticleDescription = BaseRegister.TestArticles.TestArticleContractRutaBaga.Name,
            LineNumber = 10000,
            OrderQuantity = 5,
            QtyPerUnitOfMeasure = 5,
            DocumentNumber = TestFreightDocuments.SolriliaOctoberFirst.FreightDocumentNumber,
            Quantity = 5,
            DirectUnitCost = 5,
            CultureId = BaseRegister.TestCultures.TestCultureRutaBaga.Id,
            LineComment = "Test comment",
            GrossWeight = 50,
            DocumentType = 1,
            CustomerName = BaseRegister.TestCustomers.TestCustomerSolrilia.Name,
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

        public static List<CurrentDeliveryContract> GetTestSuitableCurrentDeliveries()
        {
            List<CurrentDeliveryContract> currentDeliveries = new List<CurrentDeliveryContract>();

            CurrentDeliveryContract currentDeliveryContractRutabaga = (CurrentDeliveryContract)TestCurrentDeliveryTemplate.Clone();
            CurrentDeliveryContract currentDeliveryContractLok = (CurrentDeliveryContract)TestCurrentDeliveryTemplate.Clone();
            // Only the line number and three quantities change here (Quantity 11, QtyOnPallet 5,
            // OrderQuantity 5). All other fields, including article, culture and dates, keep the
            // template's values.
            currentDeliveryContractLok.LineNumber = 20000;
            currentDeliveryContractLok.Quantity = 11;
            currentDeliveryContractLok.QtyOnPallet = 5;
            currentDeliveryContractLok.OrderQuantity = 5;
            CurrentDeliveryContract currentDeliveryContractRutabaga2 = (CurrentDeliveryContract)TestCurrentDeliveryTemplate.Clone();
            // This entry differs from the first only in its requested receipt date, Now + 2
            // instead of the template's Now + 1.
            currentDeliveryContractRutabaga2.RequestedReceiptDate = Now.AddDays(2);

            currentDeliveries.Add(currentDeliveryContractRutabaga);
            currentDeliveries.Add(currentDeliveryContractLok);
            currentDeliveries.Add(currentDeliveryContractRutabaga2);

            return currentDeliveries;
        }

        /// <summary>
        /// Current deliveries for testing purposes
        /// </summary>
        public static List<CurrentDeliveryContract> GetTestCurrentDeliveries(int count, CurrentDeliveryContract templateCurrentDelivery)
        {
            List<CurrentDeliveryContract> currentDeliveries = new List<CurrentDeliveryContract>();
            // With a count of 0 or less, the loop never runs and an empty list is returned without
            // touching the template. A null template therefore throws a NullReferenceException
            // only when count is at least 1.
            for (int i = 0; i < count; i++)
            {
                // The cast assumes Clone returns a CurrentDeliveryContract; any other type makes
                // it throw an InvalidCastException. Clone is called once per element, so count = 3
                // gives three Clone results in the list.
                CurrentDeliveryContract currentDelivery = (CurrentDeliveryContract)templateCurrentDelivery.Clone();
                currentDeliveries.Add(currentDelivery);
            }
            return currentDeliveries;
        }
    }
}
