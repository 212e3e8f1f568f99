/*
 * Carries apple size codes from Bison into a label contract: the constructor copies KOD into Id
 * and TXT into Name, and Size builds the printed text from Name, so a Name of "70" gives "Storlek
 * 70" and a null Name gives "Storlek " alone.
 */
using System;
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public class AppleSizeBisonContract
    {
        [Description("NAV: Code")]
        public string KOD { get; set; }

        [Description("NAV: Description")]
        public string TXT { get; set; }
    }

    public class AppleSizeContract
    {
        public AppleSizeContract(AppleSizeBisonContract bisonContract)
        {
            Id = bisonContract.KOD;
            Name = bisonContract.TXT;
        }

        /// <summary>
        /// Calling with no argument throws; pass true to get a test instance whose properties are
        /// all null.
        /// </summary>
        public AppleSizeContract(bool isUsedOnlyForTesting = false) { if (!isUsedOnlyForTesting) { throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!"); } }

        [Description("Bison: KOD")]
        public string Id { get; set; }

        [Description("Bison: TXT")]
        public string Name { get; set; }

        /// <summary>
        /// Specific for label
        /// </summary>
        public string Size { get { return "Storlek " + Name; } }
    }
}
