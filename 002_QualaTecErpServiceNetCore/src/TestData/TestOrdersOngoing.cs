/*
 * Ongoing order fixtures generated from one template, in the same way as the history fixtures.
 * GetAll clones the template for indexes 0 to 10 and sets order id, line number and quantity from
 * the index. For some indexes it also switches the article to the transport pallet article or sets
 * NewLine to 0. Names and addresses come from the vendor and ship address fixtures.
 */
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch.TransportPortal;
using QualaTec.Erp.Service.TestData.BaseRegister;

namespace QualaTec.Erp.Service.TestData
{
    public class TestOrdersOngoing
    {
        public static List<OrderOngoingContract> GetAll()
        {
            var result = new List<OrderOngoingContract>();

            for (var i = 0; i <= 10; i++)
            {
                // Branch order decides overlapping cases. Indexes 0, 3, 6 and 9 take this branch,
                // 5 and 10 the comment branch, 4 and 8 the description branch, and 1, 2 and 7 the
                // last branch, 11 entries in all.
                if (i % 3 == 0)
                {
                    var transportOrder = (OrderOngoingContract) Template.Clone();
                    // OrderId is a string, so "1234" plus 3 gives "12343", not 1237.
                    transportOrder.OrderId = transportOrder.OrderId + i;
                    transportOrder.LineNo = i;
                    transportOrder.Quantity = i;
                    // NewLine is set to 0 only in this branch and the comment branch. Entries 0,
                    // 3, 5, 6, 9 and 10 therefore have NewLine 0, while the rest keep the
                    // template's 1.
                    transportOrder.NewLine = 0;
                    transportOrder.Article = TestArticles.TestTransportArticleContractTransportPalletLocation.Id;
                    transportOrder.Description = TestArticles.TestTransportArticleContractTransportPalletLocation.Name;
                    result.Add(transportOrder);
                }
                else if (i % 5 == 0)
                {
                    var commentOrder = (OrderOngoingContract) Template.Clone();
                    commentOrder.OrderId = commentOrder.OrderId + i;
                    commentOrder.LineNo = i;
                    commentOrder.Quantity = i;
                    commentOrder.NewLine = 0;
                    result.Add(commentOrder);
                }
                else if (i % 4 == 0)
                {
                    // Like the first branch, this one swaps in the transport article, but it
                    // leaves NewLine at the template's 1.
                    var descriptionOrder = (OrderOngoingContract) Template.Clone();
                    descriptionOrder.OrderId = descriptionOrder.OrderId + i;
                    descriptionOrder.LineNo = i;
                    descriptionOrder.Quantity = i;
                    descriptionOrder.Article = TestArticles.TestTransportArticleContractTransportPalletLocation.Id;
                    descriptionOrder.Description = TestArticles.TestTransportArticleContractTransportPalletLocation.Name;
                    result.Add(descriptionOrder);
                }
                else
                {
                    var simpleOrder = (OrderOngoingContract) Template.Clone();
                    simpleOrder.OrderId = simpleOrder.OrderId + i;
                    simpleOrder.LineNo = i;
                    simpleOrder.Quantity = i;
                    result.Add(simpleOrder);
                }
            }

            return result;
        }

        /// <summary>
        /// Today's date at midnight, captured once. Template below reads it, so it must stay
        /// declared first or DeliveryDate and DeliveryTime would be built from the default
        /// DateTime.
        /// </summary>
        public static System.DateTime Now = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day);

        /// <summary>
        /// DeliveryTime is noon on that date through AddHours(12), while ShippingTime is a separate
        /// fixed string.
        /// </summary>
        public static OrderOngoingContract Template = new OrderOngoingContract(true)
        {
            Quantity = 5,
            Description = TestArticles.TestArticleContractRutaBaga.Name,
            LineNo = 1,
            Article = TestArticles.TestArticleContractRutaBaga.Id,
            OrderQuantity = 10,
            DeliveryDate = Now,
            QuantityPallets = 3,
            LineComment = "Test comment",
            ToName = TestVendors.TestVendorSolrilia.Name,
            DeliveryTime = Now.AddHours(12),
            FromName = TestVendors.TestVendorAlfredPedersen.Name,
            EntryId = 1,
            FromAddress = TestShipAddresses.TestShipAddressSolrilia1.Address,
            FromAddress2 = TestShipAddresses.TestShipAddressSolrilia1.Address2,
            FromAddressId = TestShipAddresses.TestShipAddressSolrilia1.Id,
            FromCity = TestShipAddresses.TestShipAddressSolrilia1.City,
            FromPostCode = TestShipAddresses.TestShipAddressSolrilia1.PostCode,
            NewLine = 1,
            OrderId = "1234",
            OrderType = 1,
            ReferenceId = "123456",
            ShippingTime = "12:30",
            SourceId = "1234",
            SourceName = "Test",
            SourceType = 1,
            ToAddress = TestShipAddresses.TestShipAddressSolrilia1.Address,
            ToAddress2 = TestShipAddresses.TestShipAddressSolrilia1.Address2,
            ToAddressId = TestShipAddresses.TestShipAddressSolrilia1.Id,
            ToCity = TestShipAddresses.TestShipAddressSolrilia1.City,
            ToPostCode = TestShipAddresses.TestShipAddressSolrilia1.PostCode,
            WebOrderId = "1234",
        };
    }
}
