/*
 * Converts a raw culture sync row into CultureId and Description, with ModifiedDate taken from
 * UDAT via SyncDateHelper; Clone gives a shallow copy that shares no mutable state, since the
 * properties are strings and a DateTime.
 */
using System;
using QualaTec.Auth.Contract.SharedInterfaces;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Sync
{
    public class SyncCultureContract : BaseSyncContract
    {
        public SyncCultureContract(SyncCultureBisonContract bisonContract)
        {
            CultureId = bisonContract.PGR;
            Description = bisonContract.BEN;
            ModifiedDate = SyncDateHelper.ConvertToDate(bisonContract.UDAT);
        }

        /// <summary>
        /// Passing true is the only way to get an empty instance; the default false throws.
        /// </summary>
        public SyncCultureContract(bool isUsedOnlyForTesting = false)
        {
            if (!isUsedOnlyForTesting)
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
        }

        [System.ComponentModel.DescriptionAttribute("Bison: PGR")]
        public string CultureId { get; set; }
        [System.ComponentModel.DescriptionAttribute("Bison: BEN")]
        public string Description { get; set; }

        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }
}
