/*
 * Holds one raw vendor-sub-culture link row, with SPGR, PGR, SPGR_BEN, LNR and LNR_BEN as strings
 * and ODL as an int; VendorSubCultureConnectionContract copies these one-to-one.
 */
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class VendorSubCultureConnectionBisonContract
    {
        /// <summary>
        /// SPGR and PGR arrive together, so the contract can record both SubCultureId and CultureId
        /// from a single row.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Sub Culture Code")]
        public string SPGR { get; set; }
        [System.ComponentModel.DescriptionAttribute("Culture Code")]
        public string PGR { get; set; }
        [System.ComponentModel.DescriptionAttribute("Sub Culture name")]
        public string SPGR_BEN { get; set; }
        [System.ComponentModel.DescriptionAttribute("Vendor No.")]
        public string LNR { get; set; }
        [System.ComponentModel.DescriptionAttribute("Vendor name")]
        public string LNR_BEN { get; set; }
        [System.ComponentModel.DescriptionAttribute("Growing Type (Optional 0,1,2 Konvensionell, EKO, Båda)")]
        public int ODL { get; set; }
    }
}
