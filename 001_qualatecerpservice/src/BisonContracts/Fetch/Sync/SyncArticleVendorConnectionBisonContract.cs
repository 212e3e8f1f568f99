/*
 * Raw Bison row linking an article to a vendor through AID and LNR, plus the inherited UDAT and
 * UTIM.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch.Sync
{
    public class SyncArticleVendorConnectionBisonContract : BaseSyncBisonContract
    {
        [System.ComponentModel.DescriptionAttribute("ArticleId")]
        public string AID { get; set; }
        [System.ComponentModel.DescriptionAttribute("Vendor Id")]
        public string LNR { get; set; }
    }
}
