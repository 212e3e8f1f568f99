using System;
using BisonServer;
using QualaTec.Erp.Service.FetchServices;
using QualaTec.Erp.Service.PostServices;
using QualaTec.Shared.SharedImplementations;

namespace QualaTec.Erp.Service.Tests
{
    /// <summary>The Bison stand-in on a free loopback port, with the Erp services wired to it as the portal wires them.</summary>
    public sealed class ErpStandIn : IDisposable
    {
        public ErpStandIn(string dataJson)
        {
            Stand = BisonStandIn.StartOnFreePort(dataJson);
            var converter = new SharedJsonConverter();
            Fetch = new ErpFetchService(new SharedErpRequestService(converter), Stand.Url);
            Post = new ErpPostService(new SharedErpSendDataService(Stand.Url, converter), new SharedXmlHelper(), new ErpPostHelper(converter));
        }

        public BisonStandIn Stand { get; }

        public ErpFetchService Fetch { get; }

        public ErpPostService Post { get; }

        public void Dispose() => Stand.Dispose();
    }
}
