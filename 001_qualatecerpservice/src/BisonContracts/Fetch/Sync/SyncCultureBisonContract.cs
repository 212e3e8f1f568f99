/*
 * Raw Bison culture row for a sync, holding PGR and BEN plus the inherited UDAT and UTIM.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch.Sync
{
    public class SyncCultureBisonContract : BaseSyncBisonContract
    {
        [System.ComponentModel.DescriptionAttribute("CultureId")]
        public string PGR { get; set; }
        [System.ComponentModel.DescriptionAttribute("Description")]
        public string BEN { get; set; }
    }
}
