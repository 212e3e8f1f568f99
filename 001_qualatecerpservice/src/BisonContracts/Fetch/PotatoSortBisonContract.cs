/*
 * Holds one raw sort record as a KOD code and TXT text, which PotatoSortContract maps to Id and
 * Name.
 */
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class PotatoSortBisonContract
    {
        [Description("NAV: Code")]
        public string KOD { get; set; }
        [Description("NAV: Description")]
        public string TXT { get; set; }
    }
}
