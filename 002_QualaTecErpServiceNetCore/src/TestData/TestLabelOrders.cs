/*
 * Builds label order fixtures from one template. GetTestLabelOrders clones a template a given
 * number of times and offsets four identifiers by the loop index. GetTestSuiteLabelOrders chains
 * three such batches, starting each one where the previous one ended, so identifiers run on
 * without gaps. The template takes its article, vendor and label details from the article and
 * vendor fixtures.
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
        /// Today's date at midnight, computed once on first use of the class. It must stay above
        /// the template, because static fields initialize in text order and the template's
        /// ShipmentDate reads it.
        /// </summary>
        public static DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

        /// <summary>
        /// Only Id, OrderId, OrderLineId and LabelStart change for each generated copy. Every other
        /// field, LabelSSCCNumber 2173 included, is the same on all orders built from this
        /// template.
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
            LabelTypeLayout = $"0{TestArticles.TestArticleContractRutaBaga.LabelType}",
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
            IsFetched2 = false
        };

        /// <summary>
        /// Returns 11 orders: 5 Vendor orders, 4 InHouse orders and 2 InHouse orders with IsFetched
        /// set. Starting from the template's Id 1 and LabelStart 2167, the batches get Ids 1–5, 6–9
        /// and 10–11 and LabelStart values 2167–2171, 2172–2175 and 2176–2177. OrderId and
        /// OrderLineId advance the same way from 100 and 1000.
        /// </summary>
        public static List<LabelOrderContract> GetTestSuiteLabelOrders()
        {
            var result = new List<LabelOrderContract>();
            const int countInput = 5;
            var inputVendorLabelOrder =
                (LabelOrderContract) TestLabelOrderTemplate.Clone();
            inputVendorLabelOrder.LabelOrderType = LabelOrderType.Vendor;
            var firstInput = GetTestLabelOrders(countInput, inputVendorLabelOrder);
            result.AddRange(firstInput);

            var outputInHouseLabelOrder =
                (LabelOrderContract) TestLabelOrderTemplate.Clone();
            outputInHouseLabelOrder.LabelOrderType = LabelOrderType.InHouse;
            // Adding the first batch's size starts this batch right after it: Id 1 + 5 = 6 and
            // LabelStart 2167 + 5 = 2172.
            outputInHouseLabelOrder.Id = inputVendorLabelOrder.Id + firstInput.Count;
            outputInHouseLabelOrder.OrderId = inputVendorLabelOrder.OrderId + firstInput.Count;
            outputInHouseLabelOrder.OrderLineId = inputVendorLabelOrder.OrderLineId + firstInput.Count;
            outputInHouseLabelOrder.LabelStart = inputVendorLabelOrder.LabelStart + firstInput.Count;
            var firstOutput = GetTestLabelOrders(countInput - 1, outputInHouseLabelOrder);
            result.AddRange(firstOutput);

            var checkInHouseLabelOrder =
                (LabelOrderContract) TestLabelOrderTemplate.Clone();
            checkInHouseLabelOrder.LabelOrderType = LabelOrderType.InHouse;
            checkInHouseLabelOrder.IsFetched = true;
            // Offsets build on the second batch's start, not the template's, so Id becomes 6 + 4 =
            // 10; starting from the template would reuse earlier Ids.
            checkInHouseLabelOrder.Id = outputInHouseLabelOrder.Id + firstOutput.Count;
            checkInHouseLabelOrder.OrderId = outputInHouseLabelOrder.OrderId + firstOutput.Count;
            checkInHouseLabelOrder.OrderLineId = outputInHouseLabelOrder.OrderLineId + firstOutput.Count;
            checkInHouseLabelOrder.LabelStart = outputInHouseLabelOrder.LabelStart + firstOutput.Count;
            var firstCheck = GetTestLabelOrders(countInput - 3, checkInHouseLabelOrder);
            result.AddRange(firstCheck);

            return result;
        }

        /// <summary>
        /// A count of zero or less returns an empty list, since the loop body never runs.
        /// </summary>
        public static List<LabelOrderContract> GetTestLabelOrders(int count,
            LabelOrderContract templateLabelOrderContract)
        {
            var result = new List<LabelOrderContract>();

            for (var i = 0; i < count; i++)
            {
                var labelOrder = (LabelOrderContract) templateLabelOrderContract.Clone();
                // Copy i gets each identifier plus i; for example, the third copy (i = 2) of the
                // template gets Id 3 and LabelStart 2169.
                labelOrder.Id = labelOrder.Id + i;
                labelOrder.OrderId = labelOrder.OrderId + i;
                labelOrder.OrderLineId = labelOrder.OrderLineId + i;
                labelOrder.LabelStart = labelOrder.LabelStart + i;

                result.Add(labelOrder);
            }

            return result;
        }
    }
}
