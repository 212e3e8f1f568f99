/*
 * Potato sort fixtures with string Ids "101" and "102", each paired with a display name.
 */
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch;

namespace QualaTec.Erp.Service.TestData.BaseRegister
{
    public class TestPotatoSorts
    {
        public static PotatoSortContract TestPotatoSortSolist = new PotatoSortContract(true)
        {
            Id = "101",
            Name = "Solist",
        };
        public static PotatoSortContract TestPotatoSortMagda = new PotatoSortContract(true)
        {
            Id = "102",
            Name = "Magda",
        };

        /// <summary>
        /// Each call returns a new two-element list in declaration order, so the first element is
        /// the sort with Id "101".
        /// </summary>
        public static List<PotatoSortContract> GetAll()
        {
            return new List<PotatoSortContract>()
            {
                TestPotatoSortSolist,
                TestPotatoSortMagda,
            };
        }
    }
}
