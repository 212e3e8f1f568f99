/*
 * Base for raw Bison sync rows, carrying the UDAT and UTIM text fields that derived rows inherit.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch.Sync
{
    public class BaseSyncBisonContract
    {
        [System.ComponentModel.DescriptionAttribute("UDAT")]
        public string UDAT { get; set; }
        [System.ComponentModel.DescriptionAttribute("UTIM")]
        public string UTIM { get; set; }
    }
}
