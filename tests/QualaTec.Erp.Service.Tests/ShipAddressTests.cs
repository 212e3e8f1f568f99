/*
 * Exercises the ship-address reads and writes against ErpStandIn. It covers the WEB8850 list
 * filtered by customer, the single-address read from the WEB8850/get entries, and inserts and
 * updates whose sent fields are read back through Stand.Posted. Each assertion pins a contract
 * property to its ERP field name.
 */
using System.Linq;
using QualaTec.Auth.Contract;
using QualaTec.Erp.Service.BisonContracts.Post.Address;
using QualaTec.Erp.Service.FetchServices.Filters;
using Xunit;

namespace QualaTec.Erp.Service.Tests
{
    public class ShipAddressTests
    {
        /// <summary>
        /// The ids entry names ADID as the key that the WEB8850/create reply carries, and the
        /// insert below expects that key to be "1".
        /// </summary>
        private const string Data = """
        {
          "WEB8850": [ { "ADID": "A1", "AD1": "Lager", "AD2": "Vägen 1", "AD3": "Port 2", "PNR": "12345", "ORT": "Ort", "TEL": "070", "KNR": "K1" },
                       { "ADID": "A2", "AD1": "Butik", "KNR": "K1" }, { "ADID": "A1", "AD1": "Annan", "KNR": "K2" } ],
          "WEB8850/get": [ { "ADID": "A1", "AD1": "Lager", "KNR": "K1" }, { "ADID": "A2", "AD1": "Butik", "KNR": "K1" } ],
          "ids": { "WEB8850/create": "ADID" }
        }
        """;

        [Fact]
        public void ShipAddressesAreReadInsertedAndUpdated()
        {
            using var erp = new ErpStandIn(Data);

            // K1 owns A1 and A2, while the third row reuses ADID A1 under K2 and must be left out.
            // The customer number, not the address id, therefore decides which rows belong to the
            // list.
            var list = erp.Fetch.GetShipAddresses("K1").data;
            Assert.Equal(new[] { "Lager", "Butik" }, list.Select(x => x.Name));
            // AD1 is the name line, AD2 maps to Address and AD3 to Address2.
            Assert.Equal(("A1", "Vägen 1", "Port 2", "12345", "Ort", "070", "K1"), (list[0].Id, list[0].Address, list[0].Address2, list[0].PostCode, list[0].City, list[0].Phone, list[0].CustomerNo));
            Assert.Equal("Butik", erp.Fetch.GetShipAddress(new ShipAddressFilter { CustomerId = "K1", Code = "A2" }).data.Name);

            var inserted = erp.Post.InsertShipAddress(new InsertShipAddressContract { Name = "Nytt", Address = "Gatan 3", PostCode = "54321", City = "By", Phone = "08", CustomerId = "K2" });
            Assert.Equal((true, "1"), (inserted.Success, inserted.Id));
            var created = erp.Stand.Posted("WEB8850", "create").Single();
            // The insert writes Address to AD2, as the read does, and CustomerId to KNR.
            Assert.Equal(("Nytt", "Gatan 3", "54321", "By", "08", "K2"), ((string)created["AD1"], (string)created["AD2"], (string)created["PNR"], (string)created["ORT"], (string)created["TEL"], (string)created["KNR"]));

            var updated = erp.Post.UpdateShipAddress(new UpdateShipAddressContract { Id = "A2", Name = "Ost & Fisk", Address2 = "Gata 9 #3", CustomerId = "K1" });
            Assert.True(updated.Success);
            var update = erp.Stand.Posted("WEB8850", "update").Single();
            // On update, Address2 is written to AD3, and values containing & and # must arrive
            // unchanged.
            Assert.Equal(("A2", "Ost & Fisk", "Gata 9 #3", "K1"), ((string)update["ADID"], (string)update["AD1"], (string)update["AD3"], (string)update["KNR"]));

            // With no data at all, the single-address read throws SharedApiException.
            using var empty = new ErpStandIn("{}");
            Assert.Throws<SharedApiException>(() => empty.Fetch.GetShipAddress(new ShipAddressFilter { CustomerId = "K1", Code = "A1" }));
        }
    }
}
