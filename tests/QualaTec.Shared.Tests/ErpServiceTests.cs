/*
 * Tests the shared ERP request and send services against a BisonStandIn HTTP server that serves
 * the Data tables below. SharedErpRequestService.GetData reads lists or single records, with
 * filtering, sorting and paging taken from the query string, and GetFileData returns a record's
 * file bytes. SharedErpSendDataService posts XML record bodies, and the server keeps each record
 * for Stand.Posted and echoes it in the reply. The last test checks that error replies and
 * malformed XML become SharedApiException.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BisonServer;
using Newtonsoft.Json.Linq;
using QualaTec.Auth.Contract;
using QualaTec.Auth.Contract.Models;
using QualaTec.Shared.SharedImplementations;
using Xunit;

namespace QualaTec.Shared.Tests
{
    /// <summary>
    /// Suppliers is typed object because the field arrives either as one object or as an array.
    /// </summary>
    public class VendorRecord
    {
        public string LNR { get; set; }
        public string NAMN { get; set; }
        public object Suppliers { get; set; }
    }

    public class ErpServiceTests
    {
        /// <summary>
        /// WEB3000 is a single object rather than an array, so list reads must wrap it.
        /// </summary>
        private const string Data = @"{
  ""WEB3100"": [ { ""LNR"": ""1"", ""NAMN"": ""Ann"", ""Suppliers"": { ""LNR"": ""11"" } },
               { ""LNR"": ""2"", ""NAMN"": ""Bo"", ""TYP"": ""A"", ""Suppliers"": [ { ""LNR"": ""21"" }, { ""LNR"": ""22"" } ] },
               { ""LNR"": ""3"", ""NAMN"": ""Cy"", ""TYP"": ""A"" },
               { ""LNR"": ""4"", ""NAMN"": ""Di"", ""TYP"": ""B"" } ],
  ""WEB3000"": { ""LNR"": ""P1"", ""NAMN"": ""Potatis"" },
  ""WEB3700"": [ { ""LNR"": ""1"", ""PLN"": ""7"", ""FILE"": ""JVBERi0xLjQ="" },
               { ""LNR"": ""2"", ""FILE"": ""eyJzdWNjZXNzIjpmYWxzZSwibWVzc2FnZSI6IkxvY2tlZCIsImRhdGEiOlt7IkxOUiI6IjEifV19"" } ]
}";

        [Fact]
        public void RequestServiceReadsListsSingleRecordsAndFiles()
        {
            using var stand = BisonStandIn.StartOnFreePort(Data);
            var service = new SharedErpRequestService(new SharedJsonConverter());

            // Ann has no TYP and still counts, so SLT_TYP=A excludes only Di with its B, which
            // makes COUNT 3. Sorting NAMN descending gives Cy, Bo, Ann, and start 1 with limit 1
            // yields Bo.
            var page = service.GetData<List<VendorRecord>>(stand.Url + "WS/WEB3100?method=list&SLT_TYP=A&orderBy=NAMN&orderDir=desc&start=1&limit=1&_format=json");
            Assert.Equal(3, page.COUNT);
            Assert.Equal(1, page.NbrOfRows);
            Assert.Equal("Bo", page.data.Single().NAMN);

            // SLT_LNR=1 leaves one row, which GetData returns as a single VendorRecord.
            var single = service.GetData<VendorRecord>(stand.Url + "WS/WEB3100?method=list&SLT_LNR=1");
            Assert.Equal("Ann", single.data.NAMN);
            // The lone WEB3000 object is returned as a one-element list, and a filter matching
            // nothing yields an empty array rather than an error.
            var wrapped = service.GetData<List<VendorRecord>>(stand.Url + "WS/WEB3000?method=list");
            Assert.Equal("Potatis", wrapped.data.Single().NAMN);
            Assert.Empty(service.GetData<VendorRecord[]>(stand.Url + "WS/WEB3000?method=list&SLT_LNR=P9").data);

            // ConvertDynamicToListJson turns Ann's single Suppliers object into a one-item list
            // and Bo's array into two items.
            Assert.Equal(new[] { "11" }, service.ConvertDynamicToListJson<VendorRecord>(single.data.Suppliers).Select(s => s.LNR));
            Assert.Equal(new[] { "21", "22" }, service.ConvertDynamicToListJson<VendorRecord>(page.data.Single().Suppliers).Select(s => s.LNR));

            // getpdf selects the record by SLT_LNR and SLT_PLN, and the decoded FILE must read as
            // a PDF header.
            var file = service.GetFileData(stand.Url + "WS/WEB3700?method=getpdf&SLT_LNR=1&SLT_PLN=7");
            Assert.Equal("%PDF-1.4", Encoding.ASCII.GetString(file.data.Bytes));
        }

        [Fact]
        public void SendDataServicePostsRecordsAndReadsReplies()
        {
            using var stand = BisonStandIn.StartOnFreePort(Data);
            var service = new SharedErpSendDataService(stand.Url, new SharedJsonConverter());

            // The &amp; entity in the XML body is unescaped, so both the reply and the recorded
            // post hold "a & b".
            var posted = service.PostData("WS/WEB3700", "update&SLT_LNR=1", "<LNR>1</LNR><NOTE>a &amp; b</NOTE>");
            Assert.True(posted.Success);
            Assert.Equal("a & b", (string)((JToken)posted.Data)["NOTE"]);
            Assert.Equal("a & b", (string)stand.Posted("WEB3700", "update").Single()["NOTE"]);

            // PostBodyData returns ErpResponseBodyData.Data, whose COUNT echoes the posted COUNT.
            var body = service.PostBodyData("WEB3300", "printed", "<LNR>5</LNR><COUNT>2</COUNT>");
            Assert.True(body.Success);
            Assert.Equal("2", ((ErpResponseBodyData.Data)body.Data).COUNT);
            Assert.Equal("5", (string)stand.Posted("WEB3300", "printed").Single()["LNR"]);

            // Several Record elements are returned as a JArray in order, and each is recorded as a
            // separate post.
            var json = service.PostBodyDataJson("WEB3300", "fetched2", "<Record><LNR>1</LNR></Record><Record><LNR>2</LNR></Record>");
            Assert.True(json.Success);
            Assert.Equal(new[] { "1", "2" }, ((JArray)json.Data).Select(r => (string)r["LNR"]));
            Assert.Equal(new[] { "1", "2" }, stand.Posted("WEB3300", "fetched2").Select(r => (string)r["LNR"]));
        }

        [Fact]
        public void ErpErrorRepliesBecomeSharedApiExceptions()
        {
            using var stand = BisonStandIn.StartOnFreePort(Data);
            var request = new SharedErpRequestService(new SharedJsonConverter());
            var send = new SharedErpSendDataService(stand.Url, new SharedJsonConverter());

            // An unknown method comes back as an exception whose ErpMessage begins with "Unknown
            // method".
            var read = Assert.Throws<SharedApiException>(() => request.GetData<List<VendorRecord>>(stand.Url + "WS/WEB3100?method=nosuch"));
            Assert.StartsWith("Unknown method", read.ErpMessage);
            // the stand-in answers getpdf with the FILE of record 2: {"success":false,"message":"Locked","data":[{"LNR":"1"}]}
            var failedWithData = Assert.Throws<SharedApiException>(() => request.GetData<List<VendorRecord>>(stand.Url + "WS/WEB3700?method=getpdf&SLT_LNR=2"));
            Assert.Equal("Locked", failedWithData.ErpMessage);

            // The closing tag does not match the opening one, so each send method throws.
            // PostBodyData puts ErrorsMsg into the exception message.
            var post = Assert.Throws<SharedApiException>(() => send.PostData("WS/WEB3700", "update", "<LNR>1</NR>"));
            Assert.NotEmpty(post.ErpMessage);
            var body = Assert.Throws<SharedApiException>(() => send.PostBodyData("WEB3300", "printed", "<LNR>1</NR>"));
            Assert.Contains("ErrorsMsg", body.Message);
            var json = Assert.Throws<SharedApiException>(() => send.PostBodyDataJson("WEB3300", "update", "<LNR>1</NR>"));
            Assert.NotEmpty(json.ErpMessage);
        }
    }
}
