using System;
using System.Collections.Generic;
using System.Linq;
using QualaTec.Erp.Service.BisonContracts.Types;
using QualaTec.Erp.Service.Data;
using Xunit;

namespace QualaTec.Erp.Service.Tests
{
    public class BaseRegisterTests
    {
        private const string Data = """
        {
          "WEB3010": [ { "LNDK": "SE", "LND": "Sverige" }, { "LNDK": "NO", "LND": "Norge" } ],
          "WEB3000": [ { "PGR": "P", "BEN": "Potatis", "ODL": 1, "PUB": true }, { "PGR": "M", "BEN": "Morot", "ODL": 0, "PUB": false } ],
          "WEB3100": [ { "LNR": "1", "NAMN": "Ann", "PGR": "P", "ORG": "5561234567", "EJN": true, "CFRA": 2, "SMAK": "IP1", "VXTPNR": "PP" },
                       { "LNR": "2", "NAMN": "Bo", "PGR": "P" }, { "LNR": "3", "NAMN": "Cy", "PGR": "P" }, { "LNR": "4", "NAMN": "Di", "PGR": "M" } ],
          "WEB3110": [ { "SLT_LNR": "1", "LNR": "7", "NAMN": "Sju" } ],
          "WEB3200": [ { "PGR": "P", "PGR_BEN": "Potatis", "LNR": "1", "LNR_BEN": "Ann", "ODL": 2, "MS": "1" }, { "PGR": "P", "LNR": "2", "MS": "0" } ],
          "WEB3210": [ { "SPGR": "PF", "PGR": "P", "SPGR_BEN": "Fast", "LNR": "1", "LNR_BEN": "Ann", "ODL": 1 }, { "SPGR": "MX", "PGR": "M", "LNR": "1" } ],
          "WEB8100": [ { "KNR": "K1", "NAMN": "Kund", "LAND": "SE", "CRELIM": 500, "MOMSREG": "SE1", "EBNRJN": true } ],
          "WEB3120/get": [ { "AID": "A1", "BEN": "Potatis 10kg", "PGR": "P", "APP": 60, "ULND": "SE", "LBLT": 3, "QCLS": 1, "PPL": 1.5, "LBDT": 1, "SCCT": 2, "LNR": "1" } ],
          "WEB3090": [ { "TYP": "POTSORT", "KOD": "K", "TXT": "King" }, { "TYP": "POTSIZE", "KOD": "40", "TXT": "40+" }, { "TYP": "APPSIZE", "KOD": "70", "TXT": "70-75" } ],
          "WEB3900": [ { "AID": "A1", "EAN13": "731", "AB1": "Pot", "APF": 4, "NPR": 12.5, "NTV": 10, "Suppliers": [ { "LNR": "1", "NAMN": "Ann" }, { "LNR": "2", "NAMN": "Bo" } ] },
                       { "AID": "A2", "Suppliers": { "LNR": "3", "NAMN": "Cy" } } ]
        }
        """;

        [Fact]
        public void BaseRegistersComeFromTheErpWithFiltersSortingAndPaging()
        {
            using var erp = new ErpStandIn(Data);
            var fetch = erp.Fetch;

            // Three vendors belong to culture P. Sorted by NAMN descending and taken from position
            // 1 with 1, the page holds the middle one, while COUNT still reports 3, the total
            // before paging.
            var page = fetch.GetVendors("P", false, new BisonListFilter("NAMN", SortTypes.Desc, 1, 1));
            Assert.Equal(3, page.COUNT);
            Assert.Equal("Bo", page.data.Single().Name);
            var vendor = fetch.GetVendor("1").data;
            // The ten-digit ORG value comes back with a hyphen after its sixth digit. EJN, CFRA,
            // SMAK and VXTPNR fill the label, freight document, IP number and plant passport
            // fields.
            Assert.Equal(("Ann", "556123-4567", true, 2, "IP1", "PP"), (vendor.Name, vendor.OrganisationNumber, vendor.SendLabelInformation, vendor.EditFreightDocument, vendor.IpNumber, vendor.PlantPassportText));
            Assert.Throws<ArgumentException>(() => fetch.GetVendor(""));

            Assert.Equal(new[] { "NO", "SE" }, fetch.GetCountries(new BisonListFilter("LNDK", SortTypes.Asc, null, null)).data.Select(x => x.Id));
            Assert.Equal("Norge", fetch.GetCountry("NO").data.Name);
            // Only the culture with PUB true comes back when true is passed, and ODL becomes
            // GrowingType.
            var culture = fetch.GetCultures(true).data.Single();
            Assert.Equal(("P", "Potatis", 1), (culture.Id, culture.Name, culture.GrowingType));

            // Of the two P rows in WEB3200, only the one with MS "1" is returned when the last
            // argument is true.
            var member = fetch.GetVendorCultureConnections(null, "P", null, true).data.Single();
            Assert.Equal(("P", "Potatis", "1", "Ann", 2), (member.CultureId, member.CultureName, member.VendorId, member.VendorName, member.GrowingType));
            // The MX row is left out because its PGR is M.
            var sub = fetch.GetVendorSubCultureConnections(null, "P", "1").data.Single();
            Assert.Equal(("P", "PF", "Fast", "Ann", 1), (sub.CultureId, sub.SubCultureId, sub.SubCultureName, sub.VendorName, sub.GrowingType));
            var link = fetch.GetVendorToVendorConnections("1").data.Single();
            Assert.Equal(("1", "7", "Sju"), (link.SourceVendorId, link.VendorId, link.VendorName));

            var customer = fetch.GetCustomer("K1").data;
            Assert.Equal(("Kund", "SE", 500, "SE1", true), (customer.Name, customer.CountryRegionCode, customer.CreditLimit, customer.VatRegistrationNumber, customer.ExtDocNoMandatory));
            var article = fetch.GetArticle("A1", "1").data;
            // LBDT 1 maps to LabelDateType.PackingDay and SCCT maps to SsccNumber.
            Assert.Equal(("Potatis 10kg", 60, 3, 1.5m, LabelDateType.PackingDay, 2), (article.Name, article.QuantityPerPallet, article.LabelType, article.QuantityOnPalletPlacement, article.LabelDateType, article.SsccNumber));

            // WEB3090 mixes code types: each reader keeps only its own TYP, and potato sizes get
            // the prefix Storlek before TXT.
            Assert.Equal("King", fetch.GetPotatoSorts().data.Single().Name);
            Assert.Equal("Storlek 40+", fetch.GetPotatoSizes().data.Single().Size);
            Assert.Equal("70", fetch.GetAppleSizes().data.Single().Id);

            // Suppliers may be a list or a single object; A2's single object still gives one
            // vendor.
            var infos = fetch.GetArticleInfoWithConnectedVendors(new List<string> { "A1", "A2" }, "K1", ArticleFilterType.All).data;
            Assert.Equal((12.5m, 10m, 4), (infos[0].PurchasePrice, infos[0].NetWeight, infos[0].QuantityPerPackage));
            Assert.Equal(new[] { "Ann", "Bo" }, infos[0].Vendors.Select(x => x.Name));
            Assert.Equal("3", infos[1].Vendors.Single().Id);
        }
    }
}
