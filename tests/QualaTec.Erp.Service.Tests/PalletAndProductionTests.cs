/*
 * Covers pallet information, freight document arrangement, produced pallets and production orders.
 * One ErpStandIn seeded with getbar, listrows, getsscc, WEB3311 and WEB2500 rows is read through
 * erp.Fetch. The same instance then takes pallet updates, arrangement rows, a pallet removal,
 * production and pre-produce pallets and an order line lock through erp.Post. The reads pin how
 * codes map to contract fields, including a zero date becoming null. Each post is checked by
 * reading its record back from erp.Stand by table and method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QualaTec.Erp.Service.BisonContracts.Fetch.Label;
using QualaTec.Erp.Service.BisonContracts.Post;
using QualaTec.Erp.Service.BisonContracts.Post.Label;
using QualaTec.Erp.Service.Data;
using QualaTec.Erp.Service.FetchServices.Filters;
using Xunit;

namespace QualaTec.Erp.Service.Tests
{
    public class PalletAndProductionTests
    {
        /// <summary>
        /// Keys with a method suffix, such as WEB3310/getbar or WEB2500/get, are row sets separate
        /// from the bare table. WEB3311 mixes status 3 and status 1 pallets and two vendors, so the
        /// produced pallet filter has rows to drop.
        /// </summary>
        private const string Data = """
        {
          "WEB3310/getbar": [ { "BAR": "B1", "AID": "A1", "GTIN": "735", "BEN": "Apple", "NTV": 500, "APP": 40, "EVV": true, "BFJN": true, "PDJN": true, "GRJN": false,
                                "GROW": "R1", "PACKD": 20240102, "USED": 20240120, "IDAT": 0, "PRTORD": "-", "PVIKT": 12.5, "LVIKT": 30, "SSCC": "S1", "SCCT": 2, "EBESTNR": "E1" },
                              { "BAR": "B2", "AID": "A2" } ],
          "WEB3320/listrows": [ { "FRNR": "F1", "LNR": "V1", "PLN": "F1", "ROWID": "r1", "AID": "A1", "BEN": "Apple", "APP": 40, "KVA": 3 },
                                { "FRNR": "F2", "LNR": "V1", "PLN": "F2", "ROWID": "r2" } ],
          "WEB3320/getsscc": [ { "SSCC": "S1", "LNR": "V1", "AID": "A1", "KVA": 4 }, { "SSCC": "S2", "LNR": "V1", "AID": "A2", "KVA": 6 } ],
          "WEB3311": [ { "LNR": "V1", "SSCC": "S1", "STA": 3, "PGR": "P", "AID": "A1", "PDAT": 20240101, "LDAT": 0, "FYL": 40, "BORS": "R", "BORSX": "Rotten" },
                       { "LNR": "V1", "SSCC": "S2", "STA": 3, "PGR": "P", "AID": "A1", "PDAT": 20240103, "LDAT": 20240104, "FYL": 20, "NTV": 500.5, "BNBR": "C7", "RBJN": true },
                       { "LNR": "V1", "SSCC": "S3", "STA": 1, "PGR": "P", "AID": "A1", "PDAT": 20240105 },
                       { "LNR": "V2", "SSCC": "S4", "STA": 3, "PGR": "P", "AID": "A1", "PDAT": 20240106 } ],
          "WEB3311/listbors": [ { "LNR": "V1", "BORS": "R", "BORSX": "Rotten" }, { "LNR": "V2", "BORS": "X", "BORSX": "Other" } ],
          "WEB2500": [ { "LNR": "V1", "DAT": 20240105, "ANR": "O1", "POS": 1, "AID": "A1", "KVA": 12, "LEH": "PALL", "BLTI": 20240106, "OTYP": "ET", "EIDSS": 100, "KNR": "C1", "APP": 40, "LBLT": 3, "SCCT": 2 },
                       { "LNR": "V1", "DAT": 20240106, "ANR": "O2", "POS": 1 }, { "LNR": "V2", "DAT": 20240105, "ANR": "O3", "POS": 1 } ],
          "WEB2500/get": [ { "ANR": "O1", "POS": 1, "KVA": 12 }, { "ANR": "O1", "POS": 2, "KVA": 7 } ]
        }
        """;

        [Fact]
        public void PalletsAndProductionReadAndPost()
        {
            using var erp = new ErpStandIn(Data);
            var fetch = erp.Fetch;

            var pallet = fetch.GetPalletInformation("B1").data;
            // APP 40 becomes Quantity, EVV the weight item flag, USED the expiration date and
            // PACKD the pack date. IDAT 0 is expected as a null PurchaseDate rather than a date.
            // GRJN maps to UseCultivationRound, PVIKT to PalletWeight, SCCT to SsccLabelType and
            // EBESTNR to YourOrderNumber.
            Assert.Equal(("A1", 40, true, new DateTime(2024, 1, 20), new DateTime(2024, 1, 2), (DateTime?)null, "R1", false, 12.5m, "S1", 2, "E1"),
                (pallet.ArticleId, pallet.Quantity, pallet.IsWeightItem, pallet.ExpirationDate, pallet.PackDate, pallet.PurchaseDate, pallet.CultivationRound,
                 pallet.UseCultivationRound, pallet.PalletWeight, pallet.SSCC, pallet.SsccLabelType, pallet.YourOrderNumber));
            // An empty batch number is rejected with ArgumentException.
            Assert.Throws<ArgumentException>(() => fetch.GetPalletInformation(""));

            // Document F1 for vendor V1 leaves row r1. KVA 3 gives Quantity, APP 40 gives
            // PalletQuantity and BEN gives the description.
            var row = fetch.GetArrangeFreightDocumentLines("F1", "V1").data.Single();
            Assert.Equal(("F1", "r1", 3, 40, "Apple"), (row.FreightDocumentNumber, row.RowId, row.Quantity, row.PalletQuantity, row.Description));
            // The SSCC lookup picks S2 out of the two getsscc rows and maps KVA 6 to Quantity.
            var sscc = fetch.GetArrangePalletSsccItem("S2", "V1").data;
            Assert.Equal(("S2", "A2", 6), (sscc.Sscc, sscc.ArticleId, sscc.Quantity));

            // Worked paging: Removed with culture P keeps the V1 rows with STA 3, which are S1
            // from 1 January and S2 from 3 January. S3 has STA 1 and S4 is vendor V2. PDAT
            // descending with a row limit of 1 returns S2, while COUNT still reports both.
            var removed = fetch.GetProducedPallets("V1", new BisonListFilter("PDAT", SortTypes.Desc, 0, 1), new ProducePalletFilter { Status = ProducePalletFilterStatus.Removed, Culture = "P" });
            Assert.Equal((2, 1), (removed.COUNT, removed.NbrOfRows));
            var produced = removed.data.Single();
            // LDAT becomes the delivery date, FYL the quantity, NTV the net weight, BNBR the
            // container id and RBJN the return pallet flag.
            Assert.Equal(("S2", ProducePalletStatus.Removed, new DateTime(2024, 1, 3), new DateTime(2024, 1, 4), 20, 500.5m, "C7", true),
                (produced.SSCC, produced.Status, produced.ProductionDate, produced.DeliveryDate, produced.Quantity, produced.NetWeight, produced.ContainerId, produced.IsReturnPallet));
            // Delete reasons are read per vendor from WEB3311/listbors, so the V2 reason is
            // excluded.
            Assert.Equal(("R", "Rotten"), fetch.GetProducedPalletsDeleteReasons("V1").data.Select(x => (x.Id, x.Reason)).Single());

            // The date selects V1 order rows dated 5 January, leaving O1; O2 is a day later and O3
            // belongs to V2.
            var line = fetch.GetProductionLines("V1", new DateTime(2024, 1, 5)).data.Single();
            // ShipmentDate stays the raw integer 20240106 from BLTI here rather than a DateTime.
            // EIDSS becomes the start batch number, LBLT the label number and SCCT the SSCC
            // number.
            Assert.Equal(("O1", 12, 20240106, "ET", 100, "C1", 40, 3, 2),
                (line.OrderId, line.OrderQuantity, line.ShipmentDate, line.OrderType, line.StartBatchNumber, line.CustomerId, line.QuantityPerPallet, line.LabelNumber, line.SsccNumber));
            Assert.Equal(7, fetch.GetProductionLine("O1", 2).data.OrderQuantity);

            var post = erp.Post;
            // No PackDate is set, so the record below is expected to carry PACKD 0, while
            // ExpirationDate goes out as USED 20240201.
            Assert.True(post.PalletInformationUpdate(new PalletInformationUpdateContract
            {
                BatchNumber = "B1", GrossWeight = 520, NetWeight = 500, CultivationRound = "R2", ExpirationDate = new DateTime(2024, 2, 1), Quantity = 38, IsWeightItem = true
            }).Success);
            var update = erp.Stand.Posted("WEB3310", "updbar").Single();
            // GrossWeight is posted as BRV, NetWeight as NETV, Quantity as FYL and IsWeightItem as
            // OVV.
            Assert.Equal(("B1", "520", "500", "R2", "20240201", "0", "38", "true"),
                ((string)update["BAR"], (string)update["BRV"], (string)update["NETV"], (string)update["GROW"], (string)update["USED"], (string)update["PACKD"], (string)update["FYL"], (string)update["OVV"]));

            // The return value is not checked. Each contract becomes one updatrows record in list
            // order, with the freight document number sent as PLN.
            post.ArrangePalletsUpdate(new List<ArrangePalletUpdateContract>
            {
                new ArrangePalletUpdateContract { FreightDocumentNumber = "F1", RowId = "r1", Sscc = "S1" },
                new ArrangePalletUpdateContract { FreightDocumentNumber = "F1", RowId = "r2", Sscc = "S2" }
            });
            Assert.Equal(new[] { "F1|r1|S1", "F1|r2|S2" }, erp.Stand.Posted("WEB3320", "updatrows").Select(r => r["PLN"] + "|" + r["ROWID"] + "|" + r["SSCC"]));

            // No ToDate is given, so DATT is expected as 0 beside DATF 20240101; ReasonId is sent
            // as BORS and VendorId as LNR.
            post.DeleteProducedPallet(new ProducePalletDeleteContract { SSCC = "S3", ReasonId = "R", VendorId = "V1", FromDate = new DateTime(2024, 1, 1) });
            var delete = erp.Stand.Posted("WEB3311", "bort").Single();
            Assert.Equal(("S3", "R", "V1", "20240101", "0"), ((string)delete["SSCC"], (string)delete["BORS"], (string)delete["LNR"], (string)delete["DATF"], (string)delete["DATT"]));

            var pallets = new List<ProductionPalletPostContract>
            {
                new ProductionPalletPostContract { OrderLine = 1, VendorId = "V1", Quantity = 40, BatchNumber = 101, Sscc = "S5" },
                new ProductionPalletPostContract { OrderLine = 1, VendorId = "V1", Quantity = 20, BatchNumber = 102, Sscc = "S6" }
            };
            // Production pallets are posted as one WEB2500 create record. It carries the header's
            // order id as ANR and a nested Record list with one entry per pallet.
            Assert.True(post.PostProductionPallets(pallets, new ProductionHeaderPostContract { OrderId = "O1" }).Success);
            var production = erp.Stand.Posted("WEB2500", "create").Single();
            Assert.Equal("O1", (string)production["ANR"]);
            // Each nested entry maps OrderLine to POS, Quantity to KVA, BatchNumber to EIDS and
            // Sscc to SSCC, in list order.
            Assert.Equal(new[] { "1|40|101|S5", "1|20|102|S6" }, production["Record"].Select(r => r["POS"] + "|" + r["KVA"] + "|" + r["EIDS"] + "|" + r["SSCC"]));

            var preProduce = new List<PreProduceProductionPalletPostContract> { new PreProduceProductionPalletPostContract { ArticleId = "A1", VendorId = "V1", Quantity = 40, BatchNumber = 103, Sscc = "S7" } };
            // An empty header is accepted for pre-produced pallets, which post to WEB2502 rather
            // than WEB2500.
            Assert.True(post.PostPreProduceProductionPallets(preProduce, new PreProduceProductionHeaderPostContract()).Success);
            // The fields are read directly off this record rather than from a nested list, with
            // ArticleId as AID and VendorId as LNR.
            var pre = erp.Stand.Posted("WEB2502", "create").Last();
            Assert.Equal(("A1", "V1", "40", "103", "S7"), ((string)pre["AID"], (string)pre["LNR"], (string)pre["KVA"], (string)pre["EIDS"], (string)pre["SSCC"]));

            // The lock posts the order id as ANR to the lock method of WEB2500.
            Assert.True(post.PostProductionOrderLineLock(new ProductionOrderLineLockContract { OrderId = "O1" }).Success);
            Assert.Equal("O1", (string)erp.Stand.Posted("WEB2500", "lock").Single()["ANR"]);
        }
    }
}
