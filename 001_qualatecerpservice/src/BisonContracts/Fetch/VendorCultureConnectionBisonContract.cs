/*
 * Holds one raw vendor-culture link row as the strings PGR, PGR_BEN, LNR and LNR_BEN plus the int
 * ODL, which VendorCultureConnectionContract copies one-to-one into named properties.
 */
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class VendorCultureConnectionBisonContract
    {
        [System.ComponentModel.DescriptionAttribute("NAV: Culture Code")]
        public string PGR { get; set; }
        [System.ComponentModel.DescriptionAttribute("NAV: Culture name")]
        public string PGR_BEN { get; set; }
        [System.ComponentModel.DescriptionAttribute("NAV: Vendor No.")]
        public string LNR { get; set; }
        [System.ComponentModel.DescriptionAttribute("NAV: Vendor name")]
        public string LNR_BEN { get; set; }
        /// <summary>
        /// ODL is a plain int, so values outside those listed are kept without any check.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("NAV: Growing Type (Optional 0,1,2 Konvensionell, EKO, Båda)")]
        public int ODL { get; set; }
    }
}
