/*
 * Base for converted sync contracts, holding ModifiedDate as a DateTime.
 */
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Sync
{
    public class BaseSyncContract
    {
        [System.ComponentModel.DescriptionAttribute("Bison: UDAT")]
        public DateTime ModifiedDate { get; set; }
    }
}
