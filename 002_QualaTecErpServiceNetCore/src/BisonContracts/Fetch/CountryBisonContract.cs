/*
 * Bison country record of two strings, code and name per the NAV notes, which CountryContract
 * copies into Id and Name.
 */
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class CountryBisonContract
    {
        [Description("NAV: Code")]
        public string LNDK { get; set; }

        [Description("NAV: Name")]
        public string LND { get; set; }
    }
}
