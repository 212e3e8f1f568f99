/*
 * Exercises the request and post services against a BisonStandIn listening on a free port, and the
 * TestPostService against an in-memory SharedTestMemory. Each read passes a full URL naming table,
 * method, selectors and format. It gets back parsed contracts, file bytes or a BisonException.
 * Each post goes through a BisonSendDataService given the same URL, and the test reads the
 * recorded fields back through stand.Posted by table and method. The second test stays in memory
 * and checks how created ids, unknown label order ids and missing addresses are reported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BisonServer;
using QualaTec.Erp.Service._NetCore;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.BisonContracts.Post.Address;
using QualaTec.Erp.Service.BisonContracts.Post.FreightDocument;
using QualaTec.Erp.Service.BisonContracts.Post.Label;
using QualaTec.Erp.Service.BisonContracts.Post.Transport;
using QualaTec.Erp.Service.Data;
using QualaTec.Erp.Service.FetchServices;
using QualaTec.Erp.Service.PostServices;
using QualaTec.Erp.Service.TestData;
using Xunit;

namespace QualaTec.Erp.Service.Tests
{
    /// <summary>
    /// Classes in the same xUnit collection never run in parallel with each other, so this class is
    /// serialized with every other class marked TestMode.
    /// </summary>
    [Collection("TestMode")]
    public class OlderBisonServiceTests
    {
        /// <summary>
        /// WEB3010 holds two countries stored SE before NO, and WEB3700 holds two FILE payloads
        /// keyed by PLN. The arrays entry lists WEB8800/fromweb, the table and method the transport
        /// order post is read back from.
        /// </summary>
        private const string Data = @"{
  ""WEB3010"": [ { ""LNDK"": ""SE"", ""LND"": ""Sverige"" }, { ""LNDK"": ""NO"", ""LND"": ""Norge"" } ],
  ""WEB3700"": [ { ""PLN"": ""7"", ""FILE"": ""JVBERi0xLjQ="" },
               { ""PLN"": ""8"", ""FILE"": ""eyJzdWNjZXNzIjpmYWxzZSwibWVzc2FnZSI6IkxvY2tlZCIsImRhdGEiOlt7IkxOUiI6IjEifV19"" } ],
  ""arrays"": [ ""WEB8800/fromweb"" ]
}";

        [Fact]
        public void RequestAndPostServicesTalkToTheErp()
        {
            using var stand = BisonStandIn.StartOnFreePort(Data);
            var request = new BisonRequestService(new NetCoreConfigJsonConverter());
            // The request service gets no base URL, so every read below passes the full address
            // built from stand.Url, while the send service is given the base URL once.
            IPostService post = new BisonPostService(new BisonSendDataService(stand.Url, new NetCoreConfigJsonConverter()));

            var list = request.GetData<List<CountryBisonContract>>(stand.Url + "WS/WEB3010?method=list&orderBy=LNDK&_format=json");
            // orderBy=LNDK turns the stored order SE, NO into NO,SE, and COUNT reports both rows.
            Assert.Equal((2, "NO,SE"), (list.COUNT, string.Join(",", list.data.Select(x => x.LNDK))));
            // A SLT_LNDK selector narrows the list to one row, which still arrives in data when a
            // single CountryBisonContract is requested instead of a list.
            Assert.Equal("Sverige", request.GetData<CountryBisonContract>(stand.Url + "WS/WEB3010?method=list&SLT_LNDK=SE&_format=json").data.LND);
            // getpdf returns the FILE of PLN 7 as raw bytes rather than JSON, and the test
            // compares their ASCII text with the expected header.
            Assert.Equal("%PDF-1.4", Encoding.ASCII.GetString(request.GetFileData(stand.Url + "WS/WEB3700?method=getpdf&SLT_PLN=7").data.Bytes));
            // An unknown method name surfaces as a BisonException rather than an empty result.
            Assert.Throws<BisonException>(() => request.GetData<List<CountryBisonContract>>(stand.Url + "WS/WEB3010?method=nope&_format=json"));
            // getpdf answers with the FILE of PLN 8: {"success":false,"message":"Locked","data":[{"LNR":"1"}]}
            Assert.Equal("Locked", Assert.Throws<BisonException>(() => request.GetData<List<CountryBisonContract>>(stand.Url + "WS/WEB3700?method=getpdf&SLT_PLN=8")).BisonMessage);

            // The same label order posts as in the label order tests, now sent through the HTTP
            // post service; integers and booleans again arrive as text.
            Assert.True(post.LabelOrderCreate("V1", "A1", 2, 3).Success);
            var created = stand.Posted("WEB3300", "create").Single();
            Assert.Equal("V1|A1|2|3", string.Join("|", created["LNR"], created["AID"], created["ETY"], created["ANTP"]));
            Assert.True(post.LabelOrderSetFetched(new[] { 4, 5 }).Success);
            Assert.Equal("4,5", string.Join(",", stand.Posted("WEB3300", "fetched1").Select(r => r["EID"])));
            Assert.True(post.LabelOrderSetPrinterFetched(new[] { 6 }).Success);
            Assert.Equal("6", (string)stand.Posted("WEB3300", "fetched2").Single()["EID"]);
            Assert.True(post.UpdateLabelOrder(7, true, false).Success);
            var update = stand.Posted("WEB3300", "update").Single();
            Assert.Equal("7|true|false", string.Join("|", update["EID"], update["GET1"], update["GET2"]));

            // DeleteFreightDocumentLine sends only the line number, as RRN on WEB3710.
            Assert.True(post.DeleteFreightDocumentLine(new DeleteFreightDocumentLineContract { LineNumber = 12 }).Success);
            Assert.Equal("12", (string)stand.Posted("WEB3710", "delete").Single()["RRN"]);
            // DocumentNumber maps to PLN, VendorId to LNR and QtyEurPallets to ANTEUR on the
            // WEB3700 update record.
            Assert.True(post.UpdateQuantityFreightDocument(new UpdateQuantityFreightDocumentContract { DocumentNumber = "7", VendorId = "V1", QtyEurPallets = 2 }).Success);
            Assert.Equal("7|V1|2", string.Join("|", new[] { "PLN", "LNR", "ANTEUR" }.Select(k => stand.Posted("WEB3700", "update").Single()[k])));

            // Inserted ship addresses go to WEB8850 create, with CustomerId, Name and City as KNR,
            // AD1 and ORT; the update below keys on ADID instead.
            var inserted = post.InsertShipAddress(new InsertShipAddressContract { CustomerId = "C1", Name = "Dock", City = "Lund" });
            Assert.True(inserted.Success);
            Assert.Equal("C1|Dock|Lund", string.Join("|", new[] { "KNR", "AD1", "ORT" }.Select(k => stand.Posted("WEB8850", "create").Single()[k])));
            Assert.True(post.UpdateShipAddress(new UpdateShipAddressContract { Id = "D1", CustomerId = "C1", Name = "Dock 2" }).Success);
            Assert.Equal("D1|Dock 2", string.Join("|", new[] { "ADID", "AD1" }.Select(k => stand.Posted("WEB8850", "update").Single()[k])));

            // ToDate and ToTime are separate DateTime values. The date of one gives SHIPD
            // 20240305, and the time of the other gives SHIPT 083000, so 08:30 becomes HHmmss.
            var transport = post.InsertTransportOrder(new TransportOrderContract { CustomerId = "C1", VendorId = "V1", Article = "A1", FromAddressCode = "F", ToAddressCode = "T",
                ToDate = new DateTime(2024, 3, 5), ToTime = new DateTime(2024, 3, 5, 8, 30, 0), QuantityPallets = 2 });
            Assert.True(transport.Success);
            Assert.Equal("V1|F|T|20240305|083000|2", string.Join("|", new[] { "LNR", "FADID", "TADID", "SHIPD", "SHIPT", "KVA" }.Select(k => stand.Posted("WEB8800", "fromweb").Single()[k])));

            // PackDate 2024-03-04 is sent as PACKD 20240304, while the unset expiration date goes
            // out as USED 0; the pallet test shows the reverse case.
            Assert.True(post.PalletInformationUpdate(new PalletInformationUpdateContract { BatchNumber = "B1", GrossWeight = 500, Quantity = 40, PackDate = new DateTime(2024, 3, 4) }).Success);
            Assert.Equal("B1|500|40|20240304|0", string.Join("|", new[] { "BAR", "BRV", "FYL", "PACKD", "USED" }.Select(k => stand.Posted("WEB3310", "updbar").Single()[k])));
            // Each pallet contract becomes its own updatrows record, so two contracts give two
            // records.
            Assert.True(post.ArrangePalletsUpdate(new[] { new ArrangePalletUpdateContract { Sscc = "S1" }, new ArrangePalletUpdateContract { Sscc = "S2" } }).Success);
            Assert.Equal(2, stand.Posted("WEB3320", "updatrows").Count);
            // The removal posts the SSCC to the bort method of WEB3311.
            Assert.True(post.DeleteProducedPallet(new ProducePalletDeleteContract { SSCC = "S1", ReasonId = "R1" }).Success);
            Assert.Equal("S1", (string)stand.Posted("WEB3311", "bort").Single()["SSCC"]);
        }

        [Fact]
        public void TestPostServiceChangesTheSharedTestMemory()
        {
            // The memory is created here and handed to TestPostService, so the test can inspect
            // the lists each post changes without any network call.
            var memory = new SharedTestMemory();
            IPostService post = new TestPostService(memory);

            // The first created label order gets id 1, and the fourth argument, 3, is stored as
            // QuantityOfPallets.
            Assert.Equal("1", post.LabelOrderCreate("V1", "A1", 2, 3).Id);
            Assert.Equal(("V1", "A1", 3), (memory.InternalLabelOrdersCreated[0].VendorId, memory.InternalLabelOrdersCreated[0].ArticleId, memory.InternalLabelOrdersCreated[0].QuantityOfPallets));
            // Marking an EID that was never created throws. Assert.Throws requires exactly
            // Exception, not a subclass.
            Assert.Throws<Exception>(() => post.LabelOrderSetFetched(new[] { 99 }));

            // The id returned by the insert is the key the update has to use.
            var id = post.InsertShipAddress(new InsertShipAddressContract { CustomerId = "C1", Name = "Dock" }).Id;
            Assert.True(post.UpdateShipAddress(new UpdateShipAddressContract { Id = id, CustomerId = "C1", Name = "Dock 2", City = "Lund" }).Success);
            // ShipAddresses still holds one entry, so the update changed the existing address in
            // place, renaming it and adding the city.
            Assert.Equal(("Dock 2", "Lund"), (memory.ShipAddresses.Single().Name, memory.ShipAddresses.Single().City));
            // An unknown address id is reported through Success being false rather than by
            // throwing, unlike the unknown label order above.
            Assert.False(post.UpdateShipAddress(new UpdateShipAddressContract { Id = "missing" }).Success);
        }
    }
}
