/*
 * Generates eleven order history records by cloning one template. The template's shipment date is
 * today's midnight from Now, and its addresses, names, article and document number come from other
 * test-data classes. Each record gets a distinct order number and a quantity equal to its index. A
 * modulo test on the index decides whether the record keeps the template article or switches to
 * the transport pallet article.
 */
using QualaTec.Erp.Service.BisonContracts.Fetch.TransportPortal;
using QualaTec.Erp.Service.TestData.BaseRegister;
using System;
using System.Collections.Generic;

namespace QualaTec.Erp.Service.TestData
{
  public class TestOrdersHistory
  {
    /// <summary>
    /// Must stay declared above Template, since static initializers run in textual order and
    /// Template's ShipmentDate reads this field.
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
      DocumentNumber = TestFreightDocuments.SolriliaOctoberFirst.FreightDocumentNumber
    };

    public static List<OrderHistoryContract> GetAll()
    {
      List<OrderHistoryContract> result = new List<OrderHistoryContract>();
      // The bound is inclusive, so i runs from 0 to 10 and eleven records result. OrderNumber
      // becomes the template's "1234" with i appended, from "12340" to "123410", and Quantity
      // equals i, so the first record has quantity 0.
      for (int i = 0; i <= 10; i++)
      {
        // The checks run in this order, so i = 0, which is divisible by 3, 4 and 5, takes this
        // branch. This branch and the i % 4 branch both switch to the transport article, giving it
        // indices 0, 3, 4, 6, 8 and 9.
        if (i % 3 == 0)
        {
          OrderHistoryContract orderHistoryContract = (OrderHistoryContract) Template.Clone();
          orderHistoryContract.OrderNumber = orderHistoryContract.OrderNumber + i.ToString();
          orderHistoryContract.Quantity = i;
          orderHistoryContract.ArticleId = TestArticles.TestTransportArticleContractTransportPalletLocation.Id;
          orderHistoryContract.ArticleName = TestArticles.TestTransportArticleContractTransportPalletLocation.Name;
          result.Add(orderHistoryContract);
        }
        else if (i % 5 == 0)
        {
          // Reached for i = 5 and 10. Like the final else, it keeps the template article, which
          // therefore goes to indices 1, 2, 5, 7 and 10.
          OrderHistoryContract orderHistoryContract = (OrderHistoryContract) Template.Clone();
          orderHistoryContract.OrderNumber = orderHistoryContract.OrderNumber + i.ToString();
          orderHistoryContract.Quantity = i;
          result.Add(orderHistoryContract);
        }
        else if (i % 4 == 0)
        {
          OrderHistoryContract orderHistoryContract = (OrderHistoryContract) Template.Clone();
          orderHistoryContract.OrderNumber = orderHistoryContract.OrderNumber + i.ToString();
          orderHistoryContract.Quantity = i;
          orderHistoryContract.ArticleId = TestArticles.TestTransportArticleContractTransportPalletLocation.Id;
          orderHistoryContract.ArticleName = TestArticles.TestTransportArticleContractTransportPalletLocation.Name;
          result.Add(orderHistoryContract);
        }
        else
        {
          OrderHistoryContract orderHistoryContract = (OrderHistoryContract) Template.Clone();
          orderHistoryContract.OrderNumber = orderHistoryContract.OrderNumber + i.ToString();
          orderHistoryContract.Quantity = i;
          result.Add(orderHistoryContract);
        }
      }

      return result;
    }
  }
}
