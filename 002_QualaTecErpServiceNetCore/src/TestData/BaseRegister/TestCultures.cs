/*
 * Culture fixtures, each with GrowingType 2, collected by GetAll and used by TestVendorCultures,
 * which copies their Id, Name and GrowingType into vendor-culture connections.
 */
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch;

namespace QualaTec.Erp.Service.TestData.BaseRegister
{
    public class TestCultures
    {
        public static CultureContract TestCultureRutaBaga = new CultureContract(true)
        {
            Id = "KÅ",
            Name = "Kålrot",
            GrowingType = 2,
        };

        public static CultureContract TestCultureLok = new CultureContract(true)
        {
            Id = "LÖ",
            Name = "Lök",
            GrowingType = 2,
        };

        public static CultureContract TestCultureTransportPalletLocation = new CultureContract(true)
        {
            Id = "TR",
            Name = "Transport",
            GrowingType = 2,
        };

        /// <summary>
        /// Returns a new list on each call in the order TestCultureRutaBaga,
        /// TestCultureTransportPalletLocation, TestCultureLok, which differs from declaration
        /// order, so tests that index into the list must follow this order.
        /// </summary>
        public static List<CultureContract> GetAll()
        {
            return new List<CultureContract>()
            {
                TestCultureRutaBaga,
                TestCultureTransportPalletLocation,
                TestCultureLok,
            };
        }
    }
}
