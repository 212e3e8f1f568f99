/*
 * Converts a raw article-to-vendor link row into ArticleId and VendorId and sets ModifiedDate from
 * UDAT through SyncDateHelper; the bool constructor builds an empty instance only when passed
 * true.
 */
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Sync
{
    public class SyncArticleVendorConnectionContract : BaseSyncContract
    {
        public SyncArticleVendorConnectionContract(SyncArticleVendorConnectionBisonContract bisonContract)
        {
            ArticleId = bisonContract.AID;
            VendorId = bisonContract.LNR;
            ModifiedDate = SyncDateHelper.ConvertToDate(bisonContract.UDAT);
        }

        /// <summary>
        /// new SyncArticleVendorConnectionContract() passes false and throws, so an empty instance
        /// needs an explicit true.
        /// </summary>
        public SyncArticleVendorConnectionContract(bool isUsedOnlyForTesting = false)
        {
            if (!isUsedOnlyForTesting)
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
        }

        [System.ComponentModel.DescriptionAttribute("Bison: AID")]
        public string ArticleId { get; set; }
        [System.ComponentModel.DescriptionAttribute("Bison: LNR")]
        public string VendorId { get; set; }
    }
}
