/*
 * Reads purchase orders, invoice headers and lines, daily prices, deliveries, delivery statistics,
 * order history, ongoing orders, return shipments and reasons, and price calculation numbers from
 * an ErpStandIn seeded with one JSON document. Each table holds the row under test plus at least
 * one row a filter should drop, usually for another vendor, customer, type or culture. Keys with a
 * /get suffix hold the rows that single-record lookups read, apart from the list tables. The
 * assertions pin how ERP codes become contract values: yyyyMMdd integers become dates, HHmmss
 * strings become HH:mm:ss, and numeric flags become enums.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.BisonContracts.Types;
using QualaTec.Erp.Service.Data;
using QualaTec.Erp.Service.FetchServices.Filters;
using QualaTec.Shared.SharedImplementations;
using Xunit;

namespace QualaTec.Erp.Service.Tests
{
    public class OrderAndDeliveryTests
    {
        /// <summary>
        /// WEB3400 carries three culture P rows for V1 dated 5, 7 and 6 January plus one culture X
        /// row, giving the price query something to filter, sort and skip.
        /// </summary>
        private const string Data = """
        {
          "WEB2000": [ { "LNR": "V1", "ANR": 11, "POS": 1, "AID": "A1", "BEN": "Apple", "NPR": 2.5, "KV1": 10, "LEH": "PALL", "KV2PEH": 100, "PEH": "KG",
                         "DAT2": 20240102, "OLTI": 20240103, "MOP": 12, "RBE": 250, "PANT": "P1" },
                       { "LNR": "V2", "ANR": 12, "POS": 1 } ],
          "WEB2010": [ { "LNR": "V1", "TYP": 1, "INR": "I1", "ONR": "O1", "FBEL": 100, "TBEL": 125, "FFDAT": 20240201, "FDAT": 20240115, "LFNR": "F9", "KEDJA": "15" },
                       { "LNR": "V1", "TYP": 2, "INR": "I2" }, { "LNR": "V2", "TYP": 1, "INR": "I3" } ],
          "WEB2011": [ { "LNR": "V1", "INR": "I1", "SENR": 2, "KVA": 4, "KVAPEH": 40, "SOLT": 2, "OLTI": 20240103, "ANR": 11, "POS": 1, "KNR": "C1", "CBOJN": true },
                       { "LNR": "V2", "INR": "I3", "SENR": 1 } ],
          "WEB3400": [ { "LNR": "V1", "PGR": "P", "ANR": "O1", "POS": 1, "DATE": 20240105, "KVA": 3, "PEK": 30, "PRIS": 4.5, "KNR": "C1", "PRGX": "Potato" },
                       { "LNR": "V1", "PGR": "P", "ANR": "O2", "POS": 1, "DATE": 20240107 },
                       { "LNR": "V1", "PGR": "P", "ANR": "O3", "POS": 1, "DATE": 20240106 },
                       { "LNR": "V1", "PGR": "X", "ANR": "O4", "POS": 1, "DATE": 20240108 } ],
          "WEB3500": [ { "LNR": "V1", "HIST": true, "ANR": "D1", "POS": 3, "OLTI": 20240110, "DATE": 20240101, "KVA1": 8, "KVA2": 6, "PEK": 10, "FLAG": 4, "LST": "W1", "KNR": "C1" },
                       { "LNR": "V1", "HIST": false, "ANR": "D2" } ],
          "WEB3520": [ { "LNR": "V1", "DocumentNumber": "D1", "RequestedReceiptDate": 20240110, "CultureId": "P", "FLAG": 1, "Status": 9, "ITXT": "note" },
                       { "LNR": "V2", "DocumentNumber": "D3" } ],
          "WEB8300": [ { "KNR": "C1", "ANR": "H1", "POS": 1, "SHIPD": 20240110, "SHIPT": "143000", "KVA1": 5, "KVA2": 4, "TXT": "t", "FFRNAM": "From", "LEH": "ST", "PPL": 2 },
                       { "KNR": "C2", "ANR": "H2", "POS": 1 } ],
          "WEB8300/get": [ { "KNR": "C1", "ANR": "H1", "POS": 1, "SHIPD": 20240110 }, { "KNR": "C1", "ANR": "H1", "POS": 2, "SHIPD": 20240111 } ],
          "WEB8200": [ { "KNR": "C1", "ENTRYNO": 7, "ANR": "G1", "OLTI": 20240112, "PDELD": 20240113, "PDELT": 143000, "PAL": 3, "KVA": 30, "SHIPT": "080000" }, { "KNR": "C2", "ENTRYNO": 8 } ],
          "WEB8200/get": [ { "ENTRYNO": 7, "ANR": "G1" }, { "ENTRYNO": 8, "ANR": "G2" } ],
          "WEB3600": [ { "LNR": "V1", "PGR": "P", "ANR": "R1", "DATE": 20240109, "KVA": 2, "ORSAK": "DMG", "OTYP": "ET" }, { "LNR": "V1", "PGR": "X", "ANR": "R2" } ],
          "WEB3601": [ { "CODE": "DMG", "TEXT": "Damaged" }, { "CODE": "LATE", "TEXT": "Late" } ],
          "WEB3515": [ { "AID": "A1", "KNR": "C1", "LNR": "V1", "FKPP": 120.5, "APP": 40, "FSM": true, "DMT": 1.5 }, { "AID": "A1", "KNR": "C1", "LNR": "V2", "FKPP": 99 } ]
        }
        """;

        [Fact]
        public void OrdersAndDeliveriesReadWithTheirFilters()
        {
            using var erp = new ErpStandIn(Data);
            var fetch = erp.Fetch;

            // A null list filter is accepted; vendor V1 alone leaves the single WEB2000 row for
            // order 11.
            var order = fetch.GetPurchaseOrders(null, new PurchaseOrderFilter { VendorId = "V1" }).data.Single();
            // Quantity comes from KV2PEH in PEH units, and OrderQuantity from KV1 in LEH units.
            // OLTI gives the expected receipt date, DAT2 the requested one, and RBE the line
            // amount.
            Assert.Equal((11, "A1", 100m, "KG", 10m, "PALL", new DateTime(2024, 1, 3), new DateTime(2024, 1, 2), 250m),
                (order.OrderId, order.ArticleId, order.Quantity, order.UnitOfMeasure, order.OrderQuantity, order.OrderUnitOfMeasure, order.ExpectedReceiptDate, order.RequestedReceiptDate, order.LineAmount));

            // Of the three WEB2010 rows, I2 has TYP 2 and I3 belongs to V2, so the Invoice type
            // selects I1 here.
            var header = fetch.GetPurchaseInvOrderHeaders(null, new PurchaseInvOrderHeadersFilter { VendorId = "V1", PurchaseInvType = PurchaseInvType.Invoice }).data.Single();
            // AmountWithVAT is TBEL 125, not FBEL 100; FFDAT gives the due date, FDAT the posting
            // date and LFNR the vendor invoice id.
            Assert.Equal(("I1", "O1", 125m, new DateTime(2024, 2, 1), new DateTime(2024, 1, 15), "F9", SupplyChainType.Member),
                (header.Id, header.OrderId, header.AmountWithVAT, header.DueDate, header.PostingDate, header.VendorInvoiceId, header.SupplyChainType));

            // The lines filter takes a SharedXmlHelper and a list of header ids, and only I1 is
            // asked for.
            var lineFilter = new PurchaseInvOrderLinesFilter(new SharedXmlHelper()) { VendorId = "V1", HeaderIds = new List<string> { "I1" } };
            var line = fetch.GetPurchaseInvOrderLines(null, lineFilter).data.Single();
            // SENR becomes the line id, KVA the order quantity and KVAPEH the quantity. SOLT 2 is
            // expected as SetOffLineType.Freight and CBOJN as IsCertified.
            Assert.Equal(("I1", 2, 4m, 40m, SetOffLineType.Freight, 11, "C1", true),
                (line.HeaderId, line.LineId, line.OrderQuantity, line.Quantity, line.SetOffLineType, line.OrderId, line.CustomerId, line.IsCertified));

            // Worked paging: the V1, culture P rows from 1 January on are O1, O2 and O3, dated 5,
            // 7 and 6 January. DATE descending gives O2, O3, O1. Offset 1 skips O2, and a row
            // limit of 2 keeps O3 and O1. The culture X row O4 never matches.
            var prices = fetch.GetPricesPerDayAndCulture(new BisonListFilter("DATE", SortTypes.Desc, 1, 2),
                new PricesPerDayAndCultureFilter { VendorId = "V1", CultureId = "P", FromDate = new DateTime(2024, 1, 1) });
            // COUNT is the total of 3 matches before paging; NbrOfRows is the 2 rows actually
            // returned.
            Assert.Equal((3, 2), (prices.COUNT, prices.NbrOfRows));
            Assert.Equal(new[] { "O3", "O1" }, prices.data.Select(x => x.OrderNumber));
            var price = prices.data[1];
            // O1 is the populated row: KVA gives OrderQty, PRIS the unit cost and PRGX the culture
            // name.
            Assert.Equal((new DateTime(2024, 1, 5), 3, 4.5m, "C1", "Potato"), (price.ExpectedReceiptDate, price.OrderQty, price.DirectUnitCost, price.CustomerId, price.CultureName));

            // GetHistoricData true keeps only the row with HIST true, so D1 is returned and D2 is
            // not.
            var delivery = fetch.GetCurrentDeliveries(null, new CurrentDeliveriesFilter { VendorId = "V1", GetHistoricData = true }).data.Single();
            // Here OLTI is the requested receipt date and DATE the release date. KVA1 8 and KVA2 6
            // map to order quantity and quantity, and FLAG 4 maps to DateChanged.
            Assert.Equal(("D1", 3, new DateTime(2024, 1, 10), new DateTime(2024, 1, 1), 8, 6, LabelOrderChangeFlagEnum.DateChanged, "W1", "C1"),
                (delivery.DocumentNumber, delivery.LineNumber, delivery.RequestedReceiptDate, delivery.OrderReleasedDate, delivery.OrderQuantity, delivery.Quantity, delivery.ChangedFlag, delivery.WarehouseId, delivery.CustomerId));

            var statistic = fetch.GetDeliveryStatistics(null, new DeliveryStatisticsFilter { VendorId = "V1" }).data.Single();
            // DocumentNumber becomes OrderId and RequestedReceiptDate the delivery date; Status 9
            // is expected as Canceled and FLAG 1 as QuantityPalletChanged.
            Assert.Equal(("D1", new DateTime(2024, 1, 10), "P", CurrentDeliveryStatus.Canceled, LabelOrderChangeFlagEnum.QuantityPalletChanged, "note"),
                (statistic.OrderId, statistic.DeliveryDate, statistic.CultureId, statistic.Status, statistic.ChangedFlag, statistic.OrderLineText));

            // History is filtered by customer with Limit capping the rows, so the C2 order is left
            // out.
            var history = fetch.GetOrdersHistory(null, new OrderHistoryFilter { CustomerId = "C1", Limit = 10 }).data.Single();
            Assert.Equal(("H1", new DateTime(2024, 1, 10), "14:30:00", 5, 4, "From", "ST", 2),
                (history.OrderNumber, history.ShipmentDate, history.ShipmentTime, history.OrderQuantity, history.Quantity, history.FromName, history.StockKeepingUnit, history.QuantityOnPalletPlacement));
            // Position 2 of H1 exists only under WEB8300/get, which shows this lookup reads that
            // key and not the list table.
            Assert.Equal(new DateTime(2024, 1, 11), fetch.GetOrderHistory("C1", "H1", 2).data.ShipmentDate);

            var ongoing = fetch.GetOrdersOngoing(null, new OrderOnGoingFilter { CustomerId = "C1" }).data.Single();
            // OLTI is the shipping date and PDELD the delivery date; SHIPT 080000 is reformatted
            // as 08:00:00.
            Assert.Equal((7, "G1", new DateTime(2024, 1, 12), new DateTime(2024, 1, 13), 3m, 30m, "08:00:00"),
                (ongoing.EntryId, ongoing.OrderId, ongoing.ShippingDate, ongoing.DeliveryDate, ongoing.QuantityPallets, ongoing.Quantity, ongoing.ShippingTime));
            // DeliveryTime joins PDELD 20240113 with the numeric PDELT 143000 into one DateTime,
            // 13 January at 14:30.
            Assert.Equal(new DateTime(2024, 1, 13, 14, 30, 0), ongoing.DeliveryTime);
            // Entry 8 has an order id only in its WEB8200/get row, so the single lookup takes
            // ENTRYNO and reads from that key.
            Assert.Equal("G2", fetch.GetOrderOngoing(8).data.OrderId);

            // Culture code P excludes R2, which has PGR X.
            var shipment = fetch.GetReturnShipments(null, new ReturnShipmentFilter { VendorId = "V1", CultureCode = "P" }).data.Single();
            Assert.Equal(("R1", new DateTime(2024, 1, 9), 2m, "DMG", "ET"), (shipment.DocumentNo, shipment.RequestedDeliveryDate, shipment.Quantity, shipment.ReturnReasonCode, shipment.OrderType));
            // CODE ascending puts DMG before LATE, and a row limit of 1 keeps only DMG.
            Assert.Equal(("DMG", "Damaged"), fetch.GetReturnReasons(new BisonListFilter("CODE", SortTypes.Asc, 0, 1)).data.Select(x => (x.Code, x.Description)).Single());

            // Article, customer and vendor together pick the V1 row over the V2 row that shares
            // the same article and customer.
            var numbers = fetch.GetPriceCalculationNumbers("A1", "C1", "V1").data;
            // FKPP maps to the freight cost per pallet, APP to the quantity per pallet, FSM to
            // FromSweden and DMT to the fuel surcharge.
            Assert.Equal((120.5m, 40, true, 1.5m), (numbers.FreightCostPerPallet, numbers.QuantityPerPallet, numbers.FromSweden, numbers.FuelSurcharge));
        }
    }
}
