/*
 * Holds one culture fixture, Id "MEDL" with GrowingType 2. GetAll returns it in a new one-element
 * list.
 */
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch;

namespace QualaTec.Erp.Service.TestData.BaseRegister
{
    public class TestMGCultures
    {
        public static CultureContract TestCultureMedlem = new CultureContract(true)
        {
            Id = "MEDL",
            Name = "Medlem",
            GrowingType = 2,
        };

        public static List<CultureContract> GetAll()
        {
            return new List<CultureContract>
            {
                TestCultureMedlem
            };
        }
    }
}
