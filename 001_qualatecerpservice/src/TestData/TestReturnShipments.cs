/*
 * Builds eleven return shipment lines from one template, changing article, requested date and
 * quantities according to each line's index.
 */
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.TestData.BaseRegister;
using System;
using System.Collections.Generic;

namespace QualaTec.Erp.Service.TestData
{
    public class TestReturnShipments
    {
        /// <summary>
        /// Today at midnight, fixed once when the class is initialized; the generated lines are
        /// dated relative to it.
        /// </summary>
        public static DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

        /// <summary>
        /// Base line linked to other fixtures: DocumentNo comes from a freight document fixture, No
        /// and Description from an article fixture, and BuyFromVendorNo from a vendor fixture.
        /// </summary>
        public static ReturnShipmentContract Template = new ReturnShipmentContract(true)
        {
            Quantity = 5M,
            Description = TestArticles.TestArticleContractRutaBaga.Name,
            LineNo = 1,
            UnitOfMeasure = "KG",
            DocumentNo = TestFreightDocuments.SolriliaOctoberFirst.FreightDocumentNumber,
            No = TestArticles.TestArticleContractRutaBaga.Id,
            BuyFromVendorNo = TestVendors.TestVendorSolrilia.Id,
            LineAmountLcy = 5M,
            OrderQtyShipped = 2M,
            OrderUnitofMeasure = "KG",
            RequestedDeliveryDate = Now,
            ReturnReasonCode = "Cause i wanted to",
            UnitPriceLcy = 100M
        };

        /// <summary>
        /// Loops i from 0 through 10 inclusive. The checks run in order, so an index divisible by
        /// three never reaches the later branches: 0, 3, 6 and 9 become transport-article lines
        /// dated yesterday; 5 and 10 keep the template article dated two days back; 4 and 8 use the
        /// transport article with today's date; 1, 2 and 7 are plain template copies.
        /// </summary>
        public static List<ReturnShipmentContract> GetAll()
        {
            var list = new List<ReturnShipmentContract>();
            for (int i = 0; i <= 10; i++)
            {
                if (i % 3 == 0)
                {
                    var rosWithTransportLine = (ReturnShipmentContract)Template.Clone();
                    rosWithTransportLine.LineNo = i;
                    // Quantity equals the index and OrderQtyShipped is 24 times it, so index 0
                    // yields zero for both and index 9 gives 9 and 216.
                    rosWithTransportLine.Quantity = i;
                    rosWithTransportLine.OrderQtyShipped = i * 24;
                    rosWithTransportLine.RequestedDeliveryDate = Now.AddDays(-1);
                    rosWithTransportLine.No = TestArticles.TestTransportArticleContractTransportPalletLocation.Id;
                    rosWithTransportLine.Description = TestArticles.TestTransportArticleContractTransportPalletLocation.Name;
                    list.Add(rosWithTransportLine);
                }
                else if (i % 5 == 0)
                {
                    var rosWithSpecialDate = (ReturnShipmentContract)Template.Clone();
                    rosWithSpecialDate.LineNo = i;
                    rosWithSpecialDate.Quantity = i;
                    rosWithSpecialDate.OrderQtyShipped = i * 24;
                    rosWithSpecialDate.RequestedDeliveryDate = Now.AddDays(-2);
                    list.Add(rosWithSpecialDate);
                }
                else if (i % 4 == 0)
                {
                    var rosWithLin4TransportNoDesc = (ReturnShipmentContract)Template.Clone();
                    rosWithLin4TransportNoDesc.LineNo = i;
                    rosWithLin4TransportNoDesc.Quantity = i;
                    rosWithLin4TransportNoDesc.OrderQtyShipped = i * 24;
                    rosWithLin4TransportNoDesc.No = TestArticles.TestTransportArticleContractTransportPalletLocation.Id;
                    rosWithLin4TransportNoDesc.Description = TestArticles.TestTransportArticleContractTransportPalletLocation.Name;
                    list.Add(rosWithLin4TransportNoDesc);
                }
                else
                {
                    var ros = (ReturnShipmentContract)Template.Clone();
                    ros.LineNo = i;
                    ros.Quantity = i;
                    ros.OrderQtyShipped = i * 24;
                    list.Add(ros);
                }
            }
            return list;
        }
    }
}
