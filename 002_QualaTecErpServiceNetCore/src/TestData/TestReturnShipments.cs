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
            for (int i = 0; i <= 10; i++)
            {
                if (i % 3 == 0)
                {
                    var cap = (ReturnShipmentContract) Template.Clone();
                    cap.LineNo = i;
                    cap.Quantity = i;
                    cap.OrderQtyShipped = i * 24;
                    cap.RequestedDeliveryDate = Now.AddDays(-1);
                    cap.No = TestArticles.TestTransportArticleContractTransportPalletLocation.Id;
                    cap.Description = TestArticles.TestTransportArticleContractTransportPalletLocation.Name;
                    items.Add(cap);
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
                    var discarded = (ReturnShipmentContract) Template.Clone();
                    discarded.LineNo = i;
                    discarded.Quantity = i;
                    discarded.OrderQtyShipped = i * 24;
                    discarded.No = TestArticles.TestTransportArticleContractTransportPalletLocation.Id;
                    discarded.Description = TestArticles.TestTransportArticleContractTransportPalletLocation.Name;
                    items.Add(discarded);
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

        public static DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

        public static ReturnShipmentContract Template = new ReturnShipmentContract(true)
        {
            Quantity = 5,
            Description = TestArticles.TestArticleContractRutaBaga.Name,
            LineNo = 1,
            UnitOfMeasure = "KG",
            DocumentNo = TestFreightDocuments.WirahillOctoberFirst.FreightDocumentNumber,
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
