/*
 * Generates return shipment lines by cloning one template and overriding the line number and
 * quantities per index, and for some indexes the date and article too. GetAll walks indexes 0 to
 * 10 and chooses a variant by divisibility, so the mix is fixed: transport lines dated yesterday
 * or today, lines dated two days back, and plain lines on today's date.
 */
using System;
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.TestData.BaseRegister;

namespace QualaTec.Erp.Service.TestData
{
    public class TestReturnShipments
    {
        public static List<ReturnShipmentContract> GetAll()
        {
            var items = new List<ReturnShipmentContract>();
            // The inclusive bound gives 11 lines. Branch order matters because a multiple of 3 is
            // tested before 5 and 4, so 0, 3, 6 and 9 become yesterday's transport lines, 5 and 10
            // two-days-back lines, 4 and 8 today's transport lines, and 1, 2 and 7 plain lines.
            for (int i = 0; i <= 10; i++)
            {
                if (i % 3 == 0)
                {
                    var transportLine = (ReturnShipmentContract) Template.Clone();
                    transportLine.LineNo = i;
                    transportLine.Quantity = i;
                    // Shipped quantity is the index times 24 (i = 6 gives 144), and each branch
                    // repeats this rule.
                    transportLine.OrderQtyShipped = i * 24;
                    transportLine.RequestedDeliveryDate = Now.AddDays(-1);
                    transportLine.No = TestArticles.TestTransportArticleContractTransportPalletLocation.Id;
                    transportLine.Description = TestArticles.TestTransportArticleContractTransportPalletLocation.Name;
                    items.Add(transportLine);
                }
                else if (i % 5 == 0)
                {
                    var other = (ReturnShipmentContract) Template.Clone();
                    other.LineNo = i;
                    other.Quantity = i;
                    other.OrderQtyShipped = i * 24;
                    other.RequestedDeliveryDate = Now.AddDays(-2);
                    items.Add(other);
                }
                else if (i % 4 == 0)
                {
                    var transportLineToday = (ReturnShipmentContract) Template.Clone();
                    transportLineToday.LineNo = i;
                    transportLineToday.Quantity = i;
                    transportLineToday.OrderQtyShipped = i * 24;
                    transportLineToday.No = TestArticles.TestTransportArticleContractTransportPalletLocation.Id;
                    transportLineToday.Description = TestArticles.TestTransportArticleContractTransportPalletLocation.Name;
                    items.Add(transportLineToday);
                }
                else
                {
                    var normal = (ReturnShipmentContract) Template.Clone();
                    normal.LineNo = i;
                    normal.Quantity = i;
                    normal.OrderQtyShipped = i * 24;
                    items.Add(normal);
                }
            }
            return items;
        }

        /// <summary>
        /// Midnight of the current local day, fixed when the class initializes. It is declared
        /// above Template because static initializers run in textual order and Template reads it.
        /// </summary>
        public static DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

        public static ReturnShipmentContract Template = new ReturnShipmentContract(true)
        {
            Quantity = 5,
            Description = TestArticles.TestArticleContractRutaBaga.Name,
            LineNo = 1,
            UnitOfMeasure = "KG",
            DocumentNo = TestFreightDocuments.SolriliaOctoberFirst.FreightDocumentNumber,
            No = TestArticles.TestArticleContractRutaBaga.Id,
            BuyFromVendorNo = TestVendors.TestVendorSolrilia.Id,
            LineAmountLcy = 5,
            OrderQtyShipped = 2,
            OrderUnitofMeasure = "KG",
            RequestedDeliveryDate = Now,
            ReturnReasonCode = "Cause i wanted to",
            Type = 1,
            UnitPriceLcy = 100,
        };
    }
}
