/*
 * Order history fixtures. GetAll clones a single template eleven times, giving each copy its own
 * order number and quantity. For some indexes it also replaces the article with the transport
 * pallet article. The template takes names, addresses, customer and freight document number from
 * the vendor, ship address, customer and freight document fixtures, so these orders all refer to
 * the first freight document.
 */
using System;
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch.TransportPortal;
using QualaTec.Erp.Service.TestData.BaseRegister;

namespace QualaTec.Erp.Service.TestData
{
    public class TestOrdersHistory
    {
        public static List<OrderHistoryContract> GetAll()
        {
            var result = new List<OrderHistoryContract>();

            // The index runs from 0 to 10 inclusive, giving 11 entries. The branches are tested in
            // order, so an index divisible by both 3 and 5 takes the first branch. As a result, 0,
            // 3, 6 and 9 get the transport article, 5 and 10 take the comment branch, 4 and 8 the
            // description branch, and 1, 2 and 7 the last branch.
            for (var i = 0; i <= 10; i++)
            {
                if (i % 3 == 0)
                {
                    var transportOrder = (OrderHistoryContract) Template.Clone();
                    // OrderNumber is a string, so adding i appends digits rather than summing: i =
                    // 10 gives "123410" and i = 0 gives "12340".
                    transportOrder.OrderNumber = transportOrder.OrderNumber + i;
                    // Quantity equals the index, so the entry for i = 0 has quantity 0.
                    transportOrder.Quantity = i;
                    transportOrder.ArticleId = TestArticles.TestTransportArticleContractTransportPalletLocation.Id;
                    transportOrder.ArticleName = TestArticles.TestTransportArticleContractTransportPalletLocation.Name;
                    result.Add(transportOrder);
                }
                else if (i % 5 == 0)
                {
                    // This branch and the final one change only OrderNumber and Quantity, keeping
                    // the template's article.
                    var commentOrder = (OrderHistoryContract) Template.Clone();
                    commentOrder.OrderNumber = commentOrder.OrderNumber + i;
                    commentOrder.Quantity = i;
                    result.Add(commentOrder);
                }
                else if (i % 4 == 0)
                {
                    var descriptionOrder = (OrderHistoryContract) Template.Clone();
                    descriptionOrder.OrderNumber = descriptionOrder.OrderNumber + i;
                    descriptionOrder.Quantity = i;
                    descriptionOrder.ArticleId = TestArticles.TestTransportArticleContractTransportPalletLocation.Id;
                    descriptionOrder.ArticleName = TestArticles.TestTransportArticleContractTransportPalletLocation.Name;
                    result.Add(descriptionOrder);
                }
                else
                {
                    var simpleOrder = (OrderHistoryContract) Template.Clone();
                    simpleOrder.OrderNumber = simpleOrder.OrderNumber + i;
                    simpleOrder.Quantity = i;
                    result.Add(simpleOrder);
                }
            }

            return result;
        }

        /// <summary>
        /// Today's date at midnight, fixed on first use of the class. It must stay above Template,
        /// because static fields initialize in text order and Template reads it.
        /// </summary>
        public static DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

        public static OrderHistoryContract Template = new OrderHistoryContract(true)
        {
            Quantity = 5,
            Description = TestArticles.TestArticleContractRutaBaga.Name,
            OrderLineNumber = 1,
            ArticleId = TestArticles.TestArticleContractRutaBaga.Id,
            OrderQuantity = 10,
            ShipmentDate = Now,
            ToName = TestVendors.TestVendorSolrilia.Name,
            FromName = TestVendors.TestVendorAlfredPedersen.Name,
            FromAddress = TestShipAddresses.TestShipAddressSolrilia1.Address,
            FromAddress2 = TestShipAddresses.TestShipAddressSolrilia1.Address2,
            FromAddressId = TestShipAddresses.TestShipAddressSolrilia1.Id,
            FromCity = TestShipAddresses.TestShipAddressSolrilia1.City,
            FromPostCode = TestShipAddresses.TestShipAddressSolrilia1.PostCode,
            ToAddress = TestShipAddresses.TestShipAddressSolrilia1.Address,
            ToAddress2 = TestShipAddresses.TestShipAddressSolrilia1.Address2,
            ToAddressId = TestShipAddresses.TestShipAddressSolrilia1.Id,
            ToCity = TestShipAddresses.TestShipAddressSolrilia1.City,
            ToPostCode = TestShipAddresses.TestShipAddressSolrilia1.PostCode,
            ArticleName = TestArticles.TestArticleContractRutaBaga.Name,
            OrderNumber = "1234",
            QtyPallets = 3,
            SellToCustomerNumber = TestCustomers.TestCustomerSolrilia.Id,
            WebOrderNumber = "1234",
            DocumentNumber = TestFreightDocuments.SolriliaOctoberFirst.FreightDocumentNumber,
        };
    }
}
