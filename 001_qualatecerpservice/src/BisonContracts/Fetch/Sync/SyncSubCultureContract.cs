/*
 * Maps a sub-culture record from Bison, with SPGR as the sub-culture id, PGR as its culture id and
 * BEN as the description, into a sync contract. ModifiedDate comes from UDAT through
 * SyncDateHelper.ConvertToDate, and Clone returns a shallow MemberwiseClone copy.
 */
using System;
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Sync
{
    public class SyncSubCultureBisonContract : BaseSyncBisonContract
    {
        [Description("SubCultureId")]
        public string SPGR { get; set; }

        [Description("CultureId")]
        public string PGR { get; set; }

        [Description("Description")]
        public string BEN { get; set; }
    }

    public class SyncSubCultureContract : BaseSyncContract
    {
        public SyncSubCultureContract(SyncSubCultureBisonContract bisonContract)
        {
            SubCultureId = bisonContract.SPGR;
            CultureId = bisonContract.PGR;
            Description = bisonContract.BEN;

            // A UDAT of "0", null or empty yields DateTime.MinValue; a yyyyMMdd string gives that
            // day at midnight, and anything else throws.
            ModifiedDate = SyncDateHelper.ConvertToDate(bisonContract.UDAT);
        }

        public SyncSubCultureContract(bool isUsedOnlyForTesting = false) { if (!isUsedOnlyForTesting) { throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!"); } }

        [Description("Bison: SPGR")]
        public string SubCultureId { get; set; }

        [Description("Bison: SPGR")]
        public string CultureId { get; set; }

        [Description("Bison: BEN")]
        public string Description { get; set; }

        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }
}
