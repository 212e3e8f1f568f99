/*
 * Copies a raw vendor-culture link row one-to-one, with no conversion, into CultureId,
 * CultureName, VendorId, VendorName and GrowingType; the bool constructor builds an empty instance
 * only when passed true.
 */
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class VendorCultureConnectionContract
    {
        public VendorCultureConnectionContract(VendorCultureConnectionBisonContract bisonContract)
        {
            // A null bisonContract throws NullReferenceException here; GrowingType takes ODL as it
            // is, so no range check applies to it.
            CultureId = bisonContract.PGR;
            CultureName = bisonContract.PGR_BEN;
            VendorId = bisonContract.LNR;
            VendorName = bisonContract.LNR_BEN;
            GrowingType = bisonContract.ODL;
        }

        /// <summary>
        /// new VendorCultureConnectionContract() binds here with false and throws.
        /// </summary>
        public VendorCultureConnectionContract(bool isUsedOnlyForTesting = false)
        {
            if (!isUsedOnlyForTesting)
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
        }

        [System.ComponentModel.DescriptionAttribute("Bison: PGR - NAV: Culture Code")]
        public string CultureId { get; set; }
        [System.ComponentModel.DescriptionAttribute("Bison: PGR_BEN - NAV: Culture name")]
        public string CultureName { get; set; }
        [System.ComponentModel.DescriptionAttribute("Bison: LNR - NAV: Vendor No.")]
        public string VendorId { get; set; }
        [System.ComponentModel.DescriptionAttribute("Bison: LNR_BEN - NAV: Vendor name")]
        public string VendorName { get; set; }
        [System.ComponentModel.DescriptionAttribute("Bison: ODL - NAV: Growing Type (Optional 0,1,2 Konvensionell, EKO, Båda)")]
        public int GrowingType { get; set; }
    }
}
