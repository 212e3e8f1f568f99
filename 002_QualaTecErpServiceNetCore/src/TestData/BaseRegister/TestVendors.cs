/*
 * Vendor fixtures plus a set of vendor-to-vendor links. Vendor country codes come from
 * TestCountries, and TestVendorCultures reads the vendor with Id "5306". GetAll returns all five
 * vendors. GetAllVendorToVendorConnections builds links among the vendors with Ids "4430", "4437"
 * and "4440", reading their Ids and Names from the fields so the links follow any edit made to
 * them here.
 */
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch;

namespace QualaTec.Erp.Service.TestData.BaseRegister
{
    public class TestVendors
    {
        /// <summary>
        /// This vendor's Id and Name are copied into every connection in TestVendorCultures, so
        /// changing them here changes those fixtures too.
        /// </summary>
        public static VendorContract TestVendorSolrilia = new VendorContract(true)
        {
            Id = "5306",
            Name = "Solrilia Test Vendor",
            Address = "Address 1",
            Address2 = "Address 2",
            PostCode = "123 45",
            City = "City",
            IpNumber = "12-10052",
            FaxNumber = "042-123456",
            PhoneNumber = "042-111111",
            CountryRegionCode = TestCountries.TestCountrySweden.Id,
            Gln = "7332790002067",
        };

        /// <summary>
        /// This is the only vendor whose CountryRegionCode comes from the Denmark fixture; the
        /// other four vendors use the Sweden fixture.
        /// </summary>
        public static VendorContract TestVendorAlfredPedersen = new VendorContract(true)
        {
            Id = "4074",
            Name = "DK Exempelgård Test Vendor",
            Address = "Address 1 DK",
            Address2 = "Address 2 DK",
            PostCode = "123 45",
            City = "City DK",
            IpNumber = "12-10054",
            FaxNumber = "042-123456",
            PhoneNumber = "042-111111",
            CountryRegionCode = TestCountries.TestCountryDenmark.Id,
            Gln = "",
        };
        
        /// <summary>
        /// The vendors with Ids "4430", "4437" and "4440" share IpNumber "12-10055", so code keyed
        /// on IpNumber cannot tell them apart. They differ by Id, which is what the
        /// vendor-to-vendor links use.
        /// </summary>
        public static VendorContract TestVendorEllenholmVadensjoDole = new VendorContract(true)
        {
            Id = "4430",
            Name = "Exempel packeri 'Dole'",
            Address = "Address 1",
            Address2 = "Address 2",
            PostCode = "123 45",
            City = "City",
            IpNumber = "12-10055",
            FaxNumber = "042-123456",
            PhoneNumber = "042-111111",
            CountryRegionCode = TestCountries.TestCountrySweden.Id,
            Gln = "7332790002128",
        };
        public static VendorContract TestVendorEllenholmVadensjoICA = new VendorContract(true)
        {
            Id = "4437",
            Name = "Exempel packeri 'ICA packat'",
            Address = "Address 1",
            Address2 = "Address 2",
            PostCode = "123 45",
            City = "City",
            IpNumber = "12-10055",
            FaxNumber = "042-123456",
            PhoneNumber = "042-111111",
            CountryRegionCode = TestCountries.TestCountrySweden.Id,
            Gln = "",
        };
        public static VendorContract TestVendorEllenholmVadensjoPackat = new VendorContract(true)
        {
            Id = "4440",
            Name = "Exempel packeri 'packat'",
            Address = "Address 1",
            Address2 = "Address 2",
            PostCode = "123 45",
            City = "City",
            IpNumber = "12-10055",
            FaxNumber = "042-123456",
            PhoneNumber = "042-111111",
            CountryRegionCode = TestCountries.TestCountrySweden.Id,
            Gln = "",
        };

        /// <summary>
        /// Returns a new list on each call, holding all five vendor fields in declaration order.
        /// </summary>
        public static List<VendorContract> GetAll()
        {
            return new List<VendorContract>()
            {
                TestVendorSolrilia,
                TestVendorAlfredPedersen,
                TestVendorEllenholmVadensjoDole,
                TestVendorEllenholmVadensjoICA,
                TestVendorEllenholmVadensjoPackat,
            };
        }

        /// <summary>
        /// Each call builds a new list of seven newly created link contracts, so changes a test
        /// makes to one call's links do not reach the next call. Grouped by SourceVendorId, "4430"
        /// links to itself, "4437" and "4440"; "4437" links to itself and "4430"; "4440" links to
        /// itself and "4430". Each source lists itself first, and "4437" and "4440" are not linked
        /// to each other.
        /// </summary>
        public static List<VendorToVendorConnectionContract> GetAllVendorToVendorConnections()
        {
            return new List<VendorToVendorConnectionContract>()
            {
                new VendorToVendorConnectionContract(true) {
                    // VendorName is copied from the vendor named by VendorId, not from the source
                    // vendor, so each link carries its target's name.
                    SourceVendorId = TestVendorEllenholmVadensjoDole.Id,
                    VendorId = TestVendorEllenholmVadensjoDole.Id,
                    VendorName = TestVendorEllenholmVadensjoDole.Name,
                },
                new VendorToVendorConnectionContract(true) {
                    SourceVendorId = TestVendorEllenholmVadensjoDole.Id,
                    VendorId = TestVendorEllenholmVadensjoICA.Id,
                    VendorName = TestVendorEllenholmVadensjoICA.Name,
                },
                new VendorToVendorConnectionContract(true) {
                    SourceVendorId = TestVendorEllenholmVadensjoDole.Id,
                    VendorId = TestVendorEllenholmVadensjoPackat.Id,
                    VendorName = TestVendorEllenholmVadensjoPackat.Name,
                },
                new VendorToVendorConnectionContract(true) {
                    SourceVendorId = TestVendorEllenholmVadensjoICA.Id,
                    VendorId = TestVendorEllenholmVadensjoICA.Id,
                    VendorName = TestVendorEllenholmVadensjoICA.Name,
                },
                new VendorToVendorConnectionContract(true) {
                    SourceVendorId = TestVendorEllenholmVadensjoICA.Id,
                    VendorId = TestVendorEllenholmVadensjoDole.Id,
                    VendorName = TestVendorEllenholmVadensjoDole.Name,
                },
                new VendorToVendorConnectionContract(true) {
                    SourceVendorId = TestVendorEllenholmVadensjoPackat.Id,
                    VendorId = TestVendorEllenholmVadensjoPackat.Id,
                    VendorName = TestVendorEllenholmVadensjoPackat.Name,
                },
                new VendorToVendorConnectionContract(true) {
                    SourceVendorId = TestVendorEllenholmVadensjoPackat.Id,
                    VendorId = TestVendorEllenholmVadensjoDole.Id,
                    VendorName = TestVendorEllenholmVadensjoDole.Name,
                },
            };
        }
    }
}
