/*
 * Wraps a PotatoSizeBisonContract as Id and Name and adds a computed display label built from
 * Name.
 */
using System;
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class PotatoSizeContract
    {
        public PotatoSizeContract(PotatoSizeBisonContract bisonContract)
        {
            Id = bisonContract.KOD;
            Name = bisonContract.TXT;
        }
        /// <summary>
        /// Throws unless passed true. With true, Id and Name stay null.
        /// </summary>
        public PotatoSizeContract(bool isUsedOnlyForTesting = false)
        {
            if (!isUsedOnlyForTesting)
            {
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
            }
        }

        [Description("Bison: KOD - NAV: Code")]
        public string Id { get; set; }
        [Description("Bison: TXT - NAV: Description")]
        public string Name { get; set; }

        /// <summary>
        /// Computed on each read as the literal "Storlek " followed by Name. So Name "40-50" gives
        /// "Storlek 40-50", and a null Name gives just "Storlek ".
        /// </summary>
        public string Size { get { return "Storlek " + Name; } }

    }
}
