/*
 * Vendor-to-culture connection fixtures that link the vendor with Id "5306" to each of the three
 * cultures in TestCultures. Each connection copies the Id and Name of its culture and vendor when
 * this class is first initialized. This keeps the fixtures aligned with TestCultures and
 * TestVendors without repeating literals.
 */
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch;

namespace QualaTec.Erp.Service.TestData.BaseRegister
{
    public class TestVendorCultures
    {
        public static VendorCultureConnectionContract TestVendorCultureSolriliaRutaBaga =
            new VendorCultureConnectionContract(true)
            {
                CultureId = TestCultures.TestCultureRutaBaga.Id,
                CultureName = TestCultures.TestCultureRutaBaga.Name,
                GrowingType = TestCultures.TestCultureRutaBaga.GrowingType,
                VendorId = TestVendors.TestVendorSolrilia.Id,
                VendorName = TestVendors.TestVendorSolrilia.Name,
            };
        /// <summary>
        /// This connection and the next copy GrowingType from TestCultureRutaBaga rather than from
        /// their own culture. Every culture in TestCultures has GrowingType 2, so all three
        /// connections end up with 2.
        /// </summary>
        public static VendorCultureConnectionContract TestVendorCultureSolriliaTransportCulture =
            new VendorCultureConnectionContract(true)
            {
                CultureId = TestCultures.TestCultureTransportPalletLocation.Id,
                CultureName = TestCultures.TestCultureTransportPalletLocation.Name,
                GrowingType = TestCultures.TestCultureRutaBaga.GrowingType,
                VendorId = TestVendors.TestVendorSolrilia.Id,
                VendorName = TestVendors.TestVendorSolrilia.Name,
            };
        public static VendorCultureConnectionContract TestVendorCultureSolriliaCultureLok =
            new VendorCultureConnectionContract(true)
            {
                CultureId = TestCultures.TestCultureLok.Id,
                CultureName = TestCultures.TestCultureLok.Name,
                GrowingType = TestCultures.TestCultureRutaBaga.GrowingType,
                VendorId = TestVendors.TestVendorSolrilia.Id,
                VendorName = TestVendors.TestVendorSolrilia.Name,
            };

        /// <summary>
        /// Returns a new list on each call, holding the three connections in field order.
        /// </summary>
        public static List<VendorCultureConnectionContract> GetAll()
        {
            return new List<VendorCultureConnectionContract>()
            {
                TestVendorCultureSolriliaRutaBaga,
                TestVendorCultureSolriliaTransportCulture,
                TestVendorCultureSolriliaCultureLok,
            };
        }
    }
}
