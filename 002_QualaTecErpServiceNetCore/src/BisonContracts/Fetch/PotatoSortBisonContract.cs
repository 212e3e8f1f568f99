/*
 * Pairs the raw Bison record for a potato sort, a code KOD and a text TXT, with a contract that
 * copies them into Id and Name.
 */
using System;
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class PotatoSortBisonContract
    {
        [Description("NAV: Code")]
        public string KOD { get; set; }
        [Description("NAV: Description")]
        public string TXT { get; set; }
    }

    public class PotatoSortContract
    {
        public PotatoSortContract(PotatoSortBisonContract bisonContract)
        {
            Id = bisonContract.KOD;
            Name = bisonContract.TXT;
        }

        /// <summary>
        /// Without true this constructor throws, so ordinary code has to build the contract from a
        /// PotatoSortBisonContract.
        /// </summary>
        public PotatoSortContract(bool isUsedOnlyForTesting = false)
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
    }
}
