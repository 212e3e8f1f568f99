/*
 * Country record built by copying LNDK into Id and LND into Name from a CountryBisonContract, with
 * no conversion. The bool constructor throws unless passed true, so an empty instance can only be
 * made deliberately, as in tests.
 */
using System;
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class CountryContract
    {
        public CountryContract(CountryBisonContract bisonContract)
        {
            Id = bisonContract.LNDK;
            Name = bisonContract.LND;
        }

        public CountryContract(bool isUsedOnlyForTesting = false)
        {
            if (!isUsedOnlyForTesting)
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
        }

        [Description("Bison: LNDK - NAV: Code")]
        public string Id { get; set; }

        [Description("Bison: LND - NAV: Name")]
        public string Name { get; set; }
    }
}
