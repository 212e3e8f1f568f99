/*
 * Defines four vendor fixtures with Ids 480, 481, 482 and 540, and the vendor-to-vendor links
 * among them. The link list reads Id and Name from the vendor fields when it is called, so the two
 * stay consistent. All four vendors take CountryRegionCode from the "SE" country fixture and share
 * the same IpNumber and Gln.
 */
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch;

namespace QualaTec.Erp.Service.TestData.BaseRegister
{
    public class TestMGVendors
    {
        /// <summary>
        /// Vendor 480 is the source of every connection in GetAllVendorToVendorConnections.
        /// ShowCustomerName is true here.
        /// </summary>
        public static VendorContract TestVendorTagerup = new VendorContract(true)
        {
            Id = "480",
            Name = "Testodlingen AB",
            Address = "Address 1",
            Address2 = "Address 2",
            PostCode = "123 45",
            City = "City",
            IpNumber = "12-10052",
            FaxNumber = "042-123456",
            PhoneNumber = "042-111111",
            CountryRegionCode = TestCountries.TestCountrySweden.Id,
            Gln = "7332790002067",
            ShowCustomerName = true
        };

        public static VendorContract TestVendorTagerup481 = new VendorContract(true)
        {
            Id = "481",
            Name = "481 - Testodlingen AB",
            Address = "Address 1",
            Address2 = "Address 2",
            PostCode = "123 45",
            City = "City",
            IpNumber = "12-10052",
            FaxNumber = "042-123456",
            PhoneNumber = "042-111111",
            CountryRegionCode = TestCountries.TestCountrySweden.Id,
            Gln = "7332790002067",
            ShowCustomerName = true
        };

        public static VendorContract TestVendorTagerup482 = new VendorContract(true)
        {
            Id = "482",
            Name = "482 - Testodlingen AB",
            Address = "Address 1",
            Address2 = "Address 2",
            PostCode = "123 45",
            City = "City",
            IpNumber = "12-10052",
            FaxNumber = "042-123456",
            PhoneNumber = "042-111111",
            CountryRegionCode = TestCountries.TestCountrySweden.Id,
            Gln = "7332790002067",
            ShowCustomerName = true
        };

        /// <summary>
        /// Unlike the other three vendors, Address is empty with the street in Address2, and
        /// ShowCustomerName is false. Tests of those fields use this fixture for the opposite case.
        /// </summary>
        public static VendorContract TestVendorPoppelgarden = new VendorContract(true)
        {
            Id = "540",
            Name = "Exempelgårdens Växthus",
            Address = "",
            Address2 = "Testvägen 1",
            PostCode = "123 45",
            City = "ÄNGELHOLM",
            IpNumber = "12-10052",
            FaxNumber = "042-123456",
            PhoneNumber = "042-111111",
            CountryRegionCode = TestCountries.TestCountrySweden.Id,
            Gln = "7332790002067",
            ShowCustomerName = false
        };

        /// <summary>
        /// Order is 480, 540, 481, 482, which is not the declaration order. Each call gives a new
        /// list.
        /// </summary>
        public static List<VendorContract> GetAll()
        {
            return new List<VendorContract>
            {
                TestVendorTagerup,
                TestVendorPoppelgarden,
                TestVendorTagerup481,
                TestVendorTagerup482
            };
        }
        
        /// <summary>
        /// Builds three links, all with SourceVendorId 480: one to 480 itself, one to 481 and one
        /// to 482. Vendor 540 has no links, and 481 and 482 are never a source.
        /// </summary>
        public static List<VendorToVendorConnectionContract> GetAllVendorToVendorConnections()
        {
            return new List<VendorToVendorConnectionContract>
            {
                new VendorToVendorConnectionContract(true)
                {
                    // A vendor linked to itself. Lookups by source vendor therefore also return
                    // the source as a target.
                    SourceVendorId = TestVendorTagerup.Id,
                    VendorId = TestVendorTagerup.Id,
                    VendorName = TestVendorTagerup.Name,
                },
                new VendorToVendorConnectionContract(true)
                {
                    SourceVendorId = TestVendorTagerup.Id,
                    VendorId = TestVendorTagerup481.Id,
                    VendorName = TestVendorTagerup481.Name,
                },
                new VendorToVendorConnectionContract(true)
                {
                    SourceVendorId = TestVendorTagerup.Id,
                    VendorId = TestVendorTagerup482.Id,
                    VendorName = TestVendorTagerup482.Name,
                },
            };
        }
    }
}
