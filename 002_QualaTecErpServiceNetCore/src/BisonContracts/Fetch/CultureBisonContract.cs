/*
 * Bison culture record whose PGR and BEN strings and integer ODL growing type CultureContract maps
 * to Id, Name and GrowingType.
 */
using System;
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class CultureBisonContract
    {
        [Description("NAV: No.")]
        public string PGR { get; set; }

        [Description("NAV: Description")]
        public string BEN { get; set; }

        [Description("NAV: Growing Type")]
        public int ODL { get; set; }
    }
}
