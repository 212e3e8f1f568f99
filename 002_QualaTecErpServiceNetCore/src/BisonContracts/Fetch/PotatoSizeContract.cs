/*
 * Holds the code and text of a potato size as Bison delivers them, and wraps them in a contract
 * whose Size property builds display text from the text.
 */
using System;
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class PotatoSizeBisonContract
    {
        [Description("NAV: Code")]
        public string KOD { get; set; }
        [Description("NAV: Description")]
        public string TXT { get; set; }
    }

    public class PotatoSizeContract
    {
        public PotatoSizeContract(PotatoSizeBisonContract bisonContract)
        {
            Id = bisonContract.KOD;
            Name = bisonContract.TXT;
        }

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
        /// Built on every read. For example, Name "40-50" gives "Storlek 40-50", and a null Name
        /// gives "Storlek " because string concatenation treats null as empty.
        /// </summary>
        public string Size { get { return "Storlek " + Name; } }
    }
}
