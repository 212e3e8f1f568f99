using System;
using System.Collections.Generic;
using System.Linq;
using BisonServer;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QualaTec.Erp.Service._NetCore;
using QualaTec.Erp.Service.BisonContracts.Post.Address;
using QualaTec.Erp.Service.BisonContracts.Post.FreightDocument;
using QualaTec.Erp.Service.BisonContracts.Post.Label;
using QualaTec.Erp.Service.BisonContracts.Post.LabelOrder;
using QualaTec.Erp.Service.BisonContracts.Post.Transport;
using QualaTec.Erp.Service.PostServices;
using Xunit;

namespace QualaTec.Erp.Service.NetCore.Tests
{
    public class PostServiceTests
    {
        [Fact]
        public void PostsRecordsInBisonFieldsAndReadsTheReplies()
        {
            using var stand = BisonStandIn.StartOnFreePort(@"{ ""arrays"": [ ""WEB8800/fromweb"" ] }");
            var post = new BisonPostService(new BisonSendDataService(stand.Url, new NetCoreConfigJsonConverter()));
            string Logged(string service, string method) =>
                string.Join("|", stand.Posted(service, method).Select(r => r.ToString(Formatting.None).Replace("\"", "'")));

            // The arguments ("100", "A1", 4, 3) are expected to be logged as LNR, AID, ETY and
            // ANTP.
            Assert.True(post.LabelOrderCreate("100", "A1", 4, 3).Success);
            Assert.True(post.LabelOrderSetFetched(new List<int> { 1, 2 }).Success);
            Assert.True(post.LabelOrderSetPrinterFetched(new List<int> { 1 }).Success);
            Assert.True(post.UpdateLabelOrder(5, true, false).Success);
            Assert.True(post.LabelOrderSetPrinted(new List<LabelOrderSetPrintedContract> { new LabelOrderSetPrintedContract
            {
                Id = 1, BatchNumber = 2, NumberLabels = 3, CountryOfOrigin = "SE", PrintedDate = new DateTime(2024, 5, 2),
                PackedDate = new DateTime(2024, 5, 1), BestBeforeDate = new DateTime(2024, 6, 1), Barcode = "B1", DayOfYear = "123"
            } }).Success);
            Assert.Equal("{'LNR':'100','AID':'A1','ETY':'4','ANTP':'3'}", Logged("WEB3300", "create"));
            // The two ids are logged as two records, in list order.
            Assert.Equal("{'EID':'1'}|{'EID':'2'}", Logged("WEB3300", "fetched1"));
            Assert.Equal("{'EID':'1'}", Logged("WEB3300", "fetched2"));
            // The booleans true and false are logged as the text 'true' and 'false'.
            Assert.Equal("{'EID':'5','GET1':'true','GET2':'false'}", Logged("WEB3300", "update"));
            // Each DateTime is logged as yyyyMMdd, with the time left out.
            Assert.Equal("{'EID':'1','EIDS':'2','ANTE':'3','ULND':'SE','PRTD':'20240502','PCKD':'20240501','USED':'20240601','BAR':'B1','DAYOFYEAR':'123'}",
                Logged("WEB3300", "printed"));

            Assert.True(post.DeliverFreightDocument(new DeliverFreightDocumentContract
                { FreightDocumentNumber = "F1", DriverName = "Dan", ScannedDeliveryDate = new DateTime(2024, 5, 2, 13, 14, 15), ScanningMethod = 2 }).Success);
            Assert.True(post.DeleteFreightDocumentLine(new DeleteFreightDocumentLineContract { LineNumber = 3 }).Success);
            Assert.True(post.UpdateQuantityFreightDocument(new UpdateQuantityFreightDocumentContract { DocumentNumber = "F1", QtyEurPallets = 2, VendorId = "100" }).Success);
            Assert.True(post.UpdateQuantityFreightDocumentLine(new UpdateQuantityFreightDocumentLineContract { LineNumber = 3, LineQuantity = 4.5m }).Success);
            // ScannedDeliveryDate 2024-05-02 13:14:15 is split into SCANDATE 20240502 and SCANTIME
            // 131415.
            Assert.Equal("{'PLN':'F1','DRIVER':'Dan','SCANMETH':'2','SCANDATE':'20240502','SCANTIME':'131415'}", Logged("WEB7100", "scan"));
            Assert.Equal("{'RRN':'3'}", Logged("WEB3710", "delete"));
            // ANTGREY and ANTTRUCK are expected as 0 because the contract leaves those counts
            // unset.
            Assert.Equal("{'LNR':'100','PLN':'F1','ANTEUR':'2','ANTGREY':'0','ANTTRUCK':'0'}", Logged("WEB3700", "update"));
            Assert.Equal("{'RRN':'3','ANTK':'4.5'}", Logged("WEB3710", "update"));

            Assert.True(post.InsertShipAddress(new InsertShipAddressContract { Name = "Dock & Co", City = "Lund", CustomerId = "K1" }).Success);
            Assert.True(post.UpdateShipAddress(new UpdateShipAddressContract { Id = "AD1", Name = "Gate #4", CustomerId = "K1" }).Success);
            // The insert carries no ADID, while the update sends its Id as ADID.
            Assert.Equal("{'AD1':'Dock & Co','ORT':'Lund','KNR':'K1'}", Logged("WEB8850", "create"));
            Assert.Equal("{'ADID':'AD1','AD1':'Gate #4','KNR':'K1'}", Logged("WEB8850", "update"));

            Assert.True(post.InsertTransportOrder(new TransportOrderContract { CustomerId = "K1", VendorId = "100", Article = "A1",
                ToDate = new DateTime(2024, 5, 3), ToTime = new DateTime(1, 1, 1, 7, 30, 0), QuantityPallets = 4, OrderQuantity = 2 }).Success);
            // ToDate becomes SHIPD 20240503 and the time part of ToTime becomes SHIPT 073000. EREF
            // is sent as an empty string.
            Assert.Equal("{'KNR':'K1','LNR':'100','AID':'A1','KVA':'4','EREF':'','PPL':'2','SHIPD':'20240503','SHIPT':'073000'}", Logged("WEB8800", "fromweb"));

            var pallet = post.PalletInformationUpdate(new PalletInformationUpdateContract { BatchNumber = "B1", GrossWeight = 500, NetWeight = 450, PackDate = new DateTime(2024, 5, 1), Quantity = 40 });
            // This method is not listed under arrays, so its single record is answered as an
            // object echoing what was posted, and BAR reads back as B1.
            Assert.Equal((true, "B1"), (pallet.Success, (string)((JObject)pallet.Data)["BAR"]));
            // OVV is logged as 'false' and USED as '0' when the contract leaves them unset.
            Assert.Equal("{'OVV':'false','BRV':'500','NETV':'450','BAR':'B1','USED':'0','PACKD':'20240501','FYL':'40'}", Logged("WEB3310", "updbar"));
            Assert.True(post.ArrangePalletsUpdate(new List<ArrangePalletUpdateContract>
            {
                new ArrangePalletUpdateContract { FreightDocumentNumber = "F1", RowId = "R1", Sscc = "S1" },
                new ArrangePalletUpdateContract { FreightDocumentNumber = "F1", RowId = "R2", Sscc = "S2" }
            }).Success);
            Assert.True(post.DeleteProducedPallet(new ProducePalletDeleteContract { SSCC = "S1", ReasonId = "R", VendorId = "100", FromDate = new DateTime(2024, 5, 1) }).Success);
            // The two contracts are logged as two records under WEB3320/updatrows, in order.
            Assert.Equal("{'PLN':'F1','ROWID':'R1','SSCC':'S1'}|{'PLN':'F1','ROWID':'R2','SSCC':'S2'}", Logged("WEB3320", "updatrows"));
            // FromDate becomes DATF 20240501. With no end date set, DATT is 0.
            Assert.Equal("{'SSCC':'S1','LNR':'100','DATF':'20240501','DATT':'0','BORS':'R'}", Logged("WEB3311", "bort"));
        }
    }
}
