using System;
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.BisonContracts.Types;
using QualaTec.Erp.Service.TestData.BaseRegister;

namespace QualaTec.Erp.Service.TestData
{
  public class TestLabelOrders
  {
    public static DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

    public static LabelOrderContract TestLabelOrderTemplate = new LabelOrderContract(true)
    {
      Id = 1,
      OrderId = 100,
      OrderLineId = 1000,
      ArticleId = TestArticles.TestArticleContractRutaBaga.Id,
      ArticleName = TestArticles.TestArticleContractRutaBaga.Name,
      LabelName = TestArticles.TestArticleContractRutaBaga.LabelName,
      LabelType = TestArticles.TestArticleContractRutaBaga.LabelType,
      LabelTypeLayout = "0" + TestArticles.TestArticleContractRutaBaga.LabelType,
      LabelSSCCNumber = 2173,
      LabelStart = 2167,
      IpNumber = TestVendors.TestVendorSolrilia.IpNumber,
      LabelOrderType = LabelOrderType.Vendor,
      VendorId = TestVendors.TestVendorSolrilia.Id,
      VendorName = TestVendors.TestVendorSolrilia.Name,
      QuantityOfPallets = 6,
      ShipmentDate = Now,
      CountryRegionOfOriginCode = TestArticles.TestArticleContractRutaBaga.CountryId,
      OriginDescription = TestArticles.TestArticleContractRutaBaga.CountryName,
      ClassId = TestArticles.TestArticleContractRutaBaga.ClassId,
      LabelEANNumber = "3739404800309",
      QuantityByPallet = 48,
      QuantityPartPallets = 12,
      IsForceCountryOfOrigin = true,
      CertifiedByOrganisationType = 1,
      LabelDateType = LabelDateType.BestBefore,
      DurabilityDays = 7,
      SjvNumber = "SJVNumber",
      CultureName = TestArticles.TestArticleContractRutaBaga.CultureName,
      QuantityWeightRatioName = "12x250g",
      Size = "23-35mm",
      VendorGLNNumber = "7332790000155",
      VendorInitials = "WH",
      OrderOriginType = OrderOriginType.WebOrder,
      LabelTypeName = "SydGrönt Klister",
      InHousePrinterSelection = 0,
      IsFetched = false,
      IsFetched2 = false,
    };

    public static LabelOrderMinimalContract TestLabelOrderMinimalTemplate = new LabelOrderMinimalContract(true)
    {
      Id = 1,
      OrderId = 100,
      OrderLineId = 1000,
      ArticleId = TestArticles.TestArticleContractRutaBaga.Id,
      ArticleName = TestArticles.TestArticleContractRutaBaga.Name,
      LabelType = TestArticles.TestArticleContractRutaBaga.LabelType,
      LabelTypeLayout = "0" + TestArticles.TestArticleContractRutaBaga.LabelType,
      LabelStart = 2167,
      QuantityOfPallets = 6,
      ShipmentDate = Now,
      QuantityByPallet = 48,
      QuantityPartPallets = 12,
      IsForceCountryOfOrigin = true,
      LabelDateType = LabelDateType.BestBefore,
      DurabilityDays = 7,
      CultureName = TestArticles.TestArticleContractRutaBaga.CultureName,
    };

    public static List<LabelOrderContract> GetTestSuiteLabelOrders()
    {
      List<LabelOrderContract> result = new List<LabelOrderContract>();

      LabelOrderContract x = (LabelOrderContract) TestLabelOrderTemplate.Clone();
      x.LabelOrderType = LabelOrderType.Vendor;

      List<LabelOrderContract> y = GetTestLabelOrders(5, x);
      result.AddRange(y);

      LabelOrderContract z = (LabelOrderContract)TestLabelOrderTemplate.Clone();
      z.LabelOrderType = LabelOrderType.InHouse;
      z.Id = x.Id + y.Count;
      z.OrderId = x.OrderId + y.Count;
      z.OrderLineId = x.OrderLineId + y.Count;
      z.LabelStart = x.LabelStart + y.Count;

      List<LabelOrderContract> y2 = GetTestLabelOrders(4, z);
      result.AddRange(y2);

      LabelOrderContract n = (LabelOrderContract)TestLabelOrderTemplate.Clone();
      n.LabelOrderType = LabelOrderType.InHouse;
      n.IsFetched = true;
      n.Id = z.Id + y2.Count;
      n.OrderId = z.OrderId + y2.Count;
      n.OrderLineId = z.OrderLineId + y2.Count;
      n.LabelStart = z.LabelStart + y2.Count;

      List<LabelOrderContract> y3 = GetTestLabelOrders(2, n);
      result.AddRange(y3);

      return result;
    }


    public static List<LabelOrderMinimalContract> GetTestSuiteLabelOrdersMinimal()
    {
      List<LabelOrderMinimalContract> result = new List<LabelOrderMinimalContract>();

      LabelOrderMinimalContract x = (LabelOrderMinimalContract)TestLabelOrderMinimalTemplate.Clone();

      List<LabelOrderMinimalContract> y = GetTestLabelOrdersMinimal(5, x);
      result.AddRange(y);

      LabelOrderMinimalContract z = (LabelOrderMinimalContract)TestLabelOrderMinimalTemplate.Clone();
      z.Id = x.Id + y.Count;
      z.OrderId = x.OrderId + y.Count;
      z.OrderLineId = x.OrderLineId + y.Count;
      z.LabelStart = x.LabelStart + y.Count;

      List<LabelOrderMinimalContract> y2 = GetTestLabelOrdersMinimal(4, z);
      result.AddRange(y2);

      LabelOrderMinimalContract n = (LabelOrderMinimalContract)TestLabelOrderMinimalTemplate.Clone();
      n.Id = z.Id + y2.Count;
      n.OrderId = z.OrderId + y2.Count;
      n.OrderLineId = z.OrderLineId + y2.Count;
      n.LabelStart = z.LabelStart + y2.Count;

      List<LabelOrderMinimalContract> y3 = GetTestLabelOrdersMinimal(2, n);
      result.AddRange(y3);

      return result;
    }

    public static List<LabelOrderContract> GetTestLabelOrders(int count, LabelOrderContract templateLabelOrderContract)
    {
      List<LabelOrderContract> result = new List<LabelOrderContract>();
      for (int i = 0; i < count; i++)
      {
        LabelOrderContract labelOrderContract = (LabelOrderContract)templateLabelOrderContract.Clone();
        labelOrderContract.Id += i;
        labelOrderContract.OrderId += i;
        labelOrderContract.OrderLineId += i;
        labelOrderContract.LabelStart += i;
        result.Add(labelOrderContract);
      }
      return result;
    }

    public static List<LabelOrderMinimalContract> GetTestLabelOrdersMinimal(int count, LabelOrderMinimalContract templateLabelOrderContract)
    {
      List<LabelOrderMinimalContract> result = new List<LabelOrderMinimalContract>();
      for (int i = 0; i < count; i++)
      {
        LabelOrderMinimalContract labelOrderContract = (LabelOrderMinimalContract)templateLabelOrderContract.Clone();
        labelOrderContract.Id += i;
        labelOrderContract.OrderId += i;
        labelOrderContract.OrderLineId += i;
        labelOrderContract.LabelStart += i;
        result.Add(labelOrderContract);
      }
      return result;
    }
  }
}
