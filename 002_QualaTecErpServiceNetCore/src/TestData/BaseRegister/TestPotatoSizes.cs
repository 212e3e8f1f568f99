/*
 * Potato size fixtures with string Ids "1" to "3" and names written as two numbers joined by a
 * dash, returned together by GetAll.
 */
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch;

namespace QualaTec.Erp.Service.TestData.BaseRegister
{
    public class TestPotatoSizes
    {
        public static PotatoSizeContract TestPotatoSize3045 = new PotatoSizeContract(true)
        {
            Id = "1",
            Name = "30-45",
        };
        public static PotatoSizeContract TestPotatoSize3550 = new PotatoSizeContract(true)
        {
            Id = "2",
            Name = "35-50",
        };
        public static PotatoSizeContract TestPotatoSize4055 = new PotatoSizeContract(true)
        {
            Id = "3",
            Name = "40-55",
        };

        /// <summary>
        /// Returns a new list on each call, holding the three sizes in ascending Id order.
        /// </summary>
        public static List<PotatoSizeContract> GetAll()
        {
            return new List<PotatoSizeContract>()
            {
                TestPotatoSize3045,
                TestPotatoSize3550,
                TestPotatoSize4055,
            };
        }
    }
}
