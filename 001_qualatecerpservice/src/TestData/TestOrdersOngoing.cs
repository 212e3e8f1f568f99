/*
 * Builds ongoing transport-order lines for tests. A static template is filled from the test
 * article, vendor and ship-address registers, and GetAll clones it eleven times, changing each
 * clone by its index. Static initializers run in textual order, so Now is set before Template
 * reads it. Both hold today's date at midnight, fixed when the class first initializes.
 */
using System;
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch.TransportPortal;
using QualaTec.Erp.Service.TestData.BaseRegister;

namespace QualaTec.Erp.Service.TestData
{
    public class TestOrdersOngoing
    {
        /// <summary>
        /// Today's date with the time part dropped, so DeliveryTime below comes out as 12:00 of
        /// today.
        /// </summary>
        public static DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

        /// <summary>
        /// Shared base for every line GetAll returns: a change here reaches all eleven lines,
        /// except for the fields each branch overwrites.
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
            WebOrderId = "1234"
        };

        public static List<OrderOngoingContract> GetAll()
        {
            var list = new List<OrderOngoingContract>();
            // The inclusive bound yields eleven lines, i = 0..10, each with OrderId "1234" plus i,
            // e.g. "12347" for i = 7 and "123410" for i = 10.
            for (var i = 0; i <= 10; i++)
            {
                // Branch order decides overlaps: i = 0 matches 3, 4 and 5 but takes this branch.
                // Here i = 0, 3, 6, 9 become transport-pallet lines with NewLine 0.
                if (i % 3 == 0)
                {
                    var item = (OrderOngoingContract) Template.Clone();
                    item.OrderId = item.OrderId + i;
                    item.LineNo = i;
                    item.Quantity = i;
                    item.NewLine = 0;
                    item.Article = TestArticles.TestTransportArticleContractTransportPalletLocation.Id;
                    item.Description = TestArticles.TestTransportArticleContractTransportPalletLocation.Name;
                    list.Add(item);
                }
                else if (i % 5 == 0)
                {
                    var item = (OrderOngoingContract) Template.Clone();
                    item.OrderId = item.OrderId + i;
                    item.LineNo = i;
                    item.Quantity = i;
                    item.NewLine = 0;
                    list.Add(item);
                }
                else if (i % 4 == 0)
                {
                    var item = (OrderOngoingContract) Template.Clone();
                    item.OrderId = item.OrderId + i;
                    item.LineNo = i;
                    item.Quantity = i;
                    item.Article = TestArticles.TestTransportArticleContractTransportPalletLocation.Id;
                    item.Description = TestArticles.TestTransportArticleContractTransportPalletLocation.Name;
                    list.Add(item);
                }
                else
                {
                    var item = (OrderOngoingContract) Template.Clone();
                    item.OrderId = item.OrderId + i;
                    item.LineNo = i;
                    item.Quantity = i;
                    list.Add(item);
                }
            }
            return list;
        }
    }
}
