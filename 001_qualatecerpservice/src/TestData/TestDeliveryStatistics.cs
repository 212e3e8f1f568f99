/*
 * Builds delivery statistic records by cloning one static template whose article, culture,
 * customer and order fields are copied from other test-data classes. The template's delivery date
 * hangs off Now, which holds today's date at midnight and is fixed when the class is first used,
 * so the data stays relative to the day the tests run. One builder returns a fixed set of three
 * variants; the other returns any number of unchanged copies of a caller-supplied template.
 */
using System;
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.TestData.BaseRegister;

namespace QualaTec.Erp.Service.TestData
{
  public class TestDeliveryStatistics
  {
    /// <summary>
    /// Must stay declared above Template because static initializers run in textual order; moved
    /// below it, Template would read the default DateTime and get a delivery date one day after
    /// DateTime.MinValue.
    /// </summary>
    public static DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

    public static DeliveryStatisticContract Template = new DeliveryStatisticContract(true)
    {
      ArticleId = TestArticles.TestArticleContractRutaBaga.Id,
      ArticleDescription = TestArticles.TestArticleContractRutaBaga.Name,
      OrderQuantity = 5,
      OrderId = TestFreightDocuments.SolriliaOctoberFirst.FreightDocumentNumber,
      DirectUnitCost = 5,
      CultureId = TestCultures.TestCultureRutaBaga.Id,
      CustomerName = TestCustomers.TestCustomerSolrilia.Name,
      LineAmount = 100,
      UnitOfMeasure = "KG",
      DeliveryDate = Now.AddDays(1),
      SellerName = "Example Seller",
      SellerEmail = "seller@seller.example",
      SellerInitials = "ES",
      QuantitySt = 50,
      QuantityPallets = (decimal)2.5,
      CultureName = TestCultures.TestCultureRutaBaga.Name,
      CustomerId = TestCustomers.TestCustomerSolrilia.Id,
    };

    /// <summary>
    /// Returns three clones: an unchanged copy delivering tomorrow; one with order quantity, pieces
    /// and pallets doubled (5 to 10, 50 to 100, 2.5 to 5) plus an order-line comment; and one
    /// delivering two days out.
    /// </summary>
    public static List<DeliveryStatisticContract> GetTestSuitable()
    {
      List<DeliveryStatisticContract> result = new List<DeliveryStatisticContract>();

      DeliveryStatisticContract deliveryStatistic = (DeliveryStatisticContract) Template.Clone();
      DeliveryStatisticContract deliveryStatisticWithComment = (DeliveryStatisticContract) Template.Clone();
      deliveryStatisticWithComment.OrderQuantity = 10;
      deliveryStatisticWithComment.QuantitySt = 100;
      deliveryStatisticWithComment.QuantityPallets = 5;
      deliveryStatisticWithComment.OrderLineText = "Test comment on order";

      DeliveryStatisticContract deliveryStatisticLaterDate = (DeliveryStatisticContract) Template.Clone();
      deliveryStatisticLaterDate.DeliveryDate = Now.AddDays(2);

      result.Add(deliveryStatistic);
      result.Add(deliveryStatisticWithComment);
      result.Add(deliveryStatisticLaterDate);

      return result;
    }

    /// <summary>
    /// Returns count clones of the given template with no field changed; a count of zero or less
    /// gives an empty list.
    /// </summary>
    public static List<DeliveryStatisticContract> GetTestCurrentDeliveries(int count, DeliveryStatisticContract templateDeliveryStatistic)
    {
      List<DeliveryStatisticContract> result= new List<DeliveryStatisticContract>();
      for (int i =0; i<count; i++)
      {
        DeliveryStatisticContract deliveryStatisticContract = (DeliveryStatisticContract) templateDeliveryStatistic.Clone();
        result.Add(deliveryStatisticContract);
      }
      return result;
    }
  }
}
