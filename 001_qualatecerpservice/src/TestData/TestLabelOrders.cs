/*
 * Produces label order sets by cloning a full or a minimal template and renumbering the clones.
 * Each suite builds three consecutive blocks of 5, 4 and 2 orders. Every block's base starts where
 * the previous block ended, so Id, OrderId, OrderLineId and LabelStart run without gaps or repeats
 * across all 11 orders. The helpers add the loop index to those four fields, and the full suite
 * also varies order type and the fetched flag per block.
 */
using System;
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.BisonContracts.Types;
using QualaTec.Erp.Service.TestData.BaseRegister;

namespace QualaTec.Erp.Service.TestData
{
  public class TestLabelOrders
  {
    /// <summary>
    /// Must stay declared above both templates: static initializers run in textual order, and the
    /// templates' ShipmentDate reads today's midnight only while this field comes first.
    /// </summary>
    public static DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

    /// <summary>
    /// Base for the full suite. Id 1, OrderId 100, OrderLineId 1000 and LabelStart 2167 are the
    /// numbers the helpers offset; every other field, LabelSSCCNumber included, is the same on
    /// every clone.
    /// </summary>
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

    /// <summary>
    /// Uses the same numbering base and shared values as the full template but omits the vendor,
    /// label, origin and print fields, so both suites produce matching numbers.
    /// </summary>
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

    /// <summary>
    /// Block one is Vendor orders with Id 1 to 5, OrderId 100 to 104 and LabelStart 2167 to 2171.
    /// Block two is four InHouse orders starting at Id 6, OrderId 105 and LabelStart 2172. Block
    /// three is two fetched InHouse orders starting at Id 10, OrderId 109 and LabelStart 2176,
    /// ending at Id 11.
    /// </summary>
    public static List<LabelOrderContract> GetTestSuiteLabelOrders()
    {
      List<LabelOrderContract> result = new List<LabelOrderContract>();

      LabelOrderContract inputVendorLabelOrder = (LabelOrderContract) TestLabelOrderTemplate.Clone();
      inputVendorLabelOrder.LabelOrderType = LabelOrderType.Vendor;

      List<LabelOrderContract> firstInput = GetTestLabelOrders(5, inputVendorLabelOrder);
      result.AddRange(firstInput);

      LabelOrderContract outputInHouseLabelOrder = (LabelOrderContract)TestLabelOrderTemplate.Clone();
      outputInHouseLabelOrder.LabelOrderType = LabelOrderType.InHouse;
      // Offsetting from the previous block's base by its count keeps the ranges contiguous if a
      // block size changes. Offsetting from the template instead would make the third block
      // overlap the second.
      outputInHouseLabelOrder.Id = inputVendorLabelOrder.Id + firstInput.Count;
      outputInHouseLabelOrder.OrderId = inputVendorLabelOrder.OrderId + firstInput.Count;
      outputInHouseLabelOrder.OrderLineId = inputVendorLabelOrder.OrderLineId + firstInput.Count;
      outputInHouseLabelOrder.LabelStart = inputVendorLabelOrder.LabelStart + firstInput.Count;

      List<LabelOrderContract> firstOutput = GetTestLabelOrders(4, outputInHouseLabelOrder);
      result.AddRange(firstOutput);

      LabelOrderContract checkInHouseLabelOrder = (LabelOrderContract)TestLabelOrderTemplate.Clone();
      checkInHouseLabelOrder.LabelOrderType = LabelOrderType.InHouse;
      // IsFetched is set on this block only; the other two blocks keep the template's false.
      checkInHouseLabelOrder.IsFetched = true;
      checkInHouseLabelOrder.Id = outputInHouseLabelOrder.Id + firstOutput.Count;
      checkInHouseLabelOrder.OrderId = outputInHouseLabelOrder.OrderId + firstOutput.Count;
      checkInHouseLabelOrder.OrderLineId = outputInHouseLabelOrder.OrderLineId + firstOutput.Count;
      checkInHouseLabelOrder.LabelStart = outputInHouseLabelOrder.LabelStart + firstOutput.Count;

      List<LabelOrderContract> firstCheck = GetTestLabelOrders(2, checkInHouseLabelOrder);
      result.AddRange(firstCheck);

      return result;
    }


    /// <summary>
    /// Uses the same three-block numbering as the full suite, giving Ids 1 to 11 and LabelStart
    /// 2167 to 2177. The blocks differ only in these numbers because no order type or fetched flag
    /// is set here.
    /// </summary>
    public static List<LabelOrderMinimalContract> GetTestSuiteLabelOrdersMinimal()
    {
      List<LabelOrderMinimalContract> result = new List<LabelOrderMinimalContract>();

      LabelOrderMinimalContract inputLabelOrder = (LabelOrderMinimalContract)TestLabelOrderMinimalTemplate.Clone();

      List<LabelOrderMinimalContract> firstInput = GetTestLabelOrdersMinimal(5, inputLabelOrder);
      result.AddRange(firstInput);

      LabelOrderMinimalContract outputLabelOrder = (LabelOrderMinimalContract)TestLabelOrderMinimalTemplate.Clone();
      outputLabelOrder.Id = inputLabelOrder.Id + firstInput.Count;
      outputLabelOrder.OrderId = inputLabelOrder.OrderId + firstInput.Count;
      outputLabelOrder.OrderLineId = inputLabelOrder.OrderLineId + firstInput.Count;
      outputLabelOrder.LabelStart = inputLabelOrder.LabelStart + firstInput.Count;

      List<LabelOrderMinimalContract> firstOutput = GetTestLabelOrdersMinimal(4, outputLabelOrder);
      result.AddRange(firstOutput);

      LabelOrderMinimalContract checkLabelOrder = (LabelOrderMinimalContract)TestLabelOrderMinimalTemplate.Clone();
      checkLabelOrder.Id = outputLabelOrder.Id + firstOutput.Count;
      checkLabelOrder.OrderId = outputLabelOrder.OrderId + firstOutput.Count;
      checkLabelOrder.OrderLineId = outputLabelOrder.OrderLineId + firstOutput.Count;
      checkLabelOrder.LabelStart = outputLabelOrder.LabelStart + firstOutput.Count;

      List<LabelOrderMinimalContract> firstCheck = GetTestLabelOrdersMinimal(2, checkLabelOrder);
      result.AddRange(firstCheck);

      return result;
    }

    /// <summary>
    /// Clone i gets the template's four numbering fields plus i, so the first clone matches the
    /// template and the last is the base plus count minus one. A count of zero or less returns an
    /// empty list.
    /// </summary>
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

    /// <summary>
    /// Mirrors GetTestLabelOrders for the minimal contract, with the same offsets and the same
    /// empty result for a count of zero or less.
    /// </summary>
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
