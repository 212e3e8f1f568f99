/*
 * Culture record filled by copying a CultureBisonContract into Id, Name and GrowingType. As in the
 * other fetch contracts, the bool constructor throws unless called with true.
 */
using System;
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class CultureContract
    {
        public CultureContract(CultureBisonContract bisonContract)
        {
            Id = bisonContract.PGR;
            Name = bisonContract.BEN;
            // Copied as the raw integer; no enum mapping or range check is applied.
            GrowingType = bisonContract.ODL;
        }

        public CultureContract(bool isUsedOnlyForTesting = false)
        {
            if (!isUsedOnlyForTesting)
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
        }

        [Description("Bison: PGR - NAV: No.")]
        public string Id { get; set; }

        [Description("Bison: BEN - NAV: Description")]
        public string Name { get; set; }

        [Description("Bison: ODL - NAV: Growing Type")]
        public int GrowingType { get; set; }
    }
}
