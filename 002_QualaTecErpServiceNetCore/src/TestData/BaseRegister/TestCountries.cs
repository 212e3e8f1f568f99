/*
 * Static country fixtures with two-letter string Ids and Swedish display names, exposed as public
 * static fields and collected by GetAll. TestVendors takes its vendors' CountryRegionCode from the
 * Sweden and Denmark Ids here, so editing those Ids also changes the vendor fixtures.
 */
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch;

namespace QualaTec.Erp.Service.TestData.BaseRegister
{
    public class TestCountries
    {
        public static CountryContract TestCountryBelgium = new CountryContract(true)
        {
            Id = "BE",
            Name = "Belgien",
        };

        public static CountryContract TestCountryMixedEu = new CountryContract(true)
        {
            Id = "BL",
            Name = "Blandad EU",
        };

        public static CountryContract TestCountryGermany = new CountryContract(true)
        {
            Id = "DE",
            Name = "Tyskland",
        };

        public static CountryContract TestCountryDenmark = new CountryContract(true)
        {
            Id = "DK",
            Name = "Danmark",
        };

        public static CountryContract TestCountrySweden = new CountryContract(true)
        {
            Id = "SE",
            Name = "Sverige",
        };

        /// <summary>
        /// Builds a new list on each call, holding all five country fields in declaration order.
        /// </summary>
        public static List<CountryContract> GetAll()
        {
            return new List<CountryContract>()
            {
                TestCountryBelgium,
                TestCountryMixedEu,
                TestCountryGermany,
                TestCountryDenmark,
                TestCountrySweden,
            };
        }
    }
}
