/*
 * Defines three fixed apple size contracts as shared static instances and a GetAll helper that
 * lists them. Ids run "1" to "3" in the same order as the size ranges held in Name.
 */
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch.Label;

namespace QualaTec.Erp.Service.TestData.BaseRegister
{
    public class TestAppleSizes
    {
        public static AppleSizeContract TestAppleSize3045 = new AppleSizeContract(true)
        {
            Id = "1",
            Name = "30-45",
        };

        public static AppleSizeContract TestAppleSize3550 = new AppleSizeContract(true)
        {
            Id = "2",
            Name = "35-50",
        };

        public static AppleSizeContract TestAppleSize4055 = new AppleSizeContract(true)
        {
            Id = "3",
            Name = "40-55",
        };

        /// <summary>
        /// Builds a fresh list on each call, in ascending size order, so adding to or removing from
        /// the returned list does not touch the static fields.
        /// </summary>
        public static List<AppleSizeContract> GetAll()
        {
            return new List<AppleSizeContract>()
            {
                TestAppleSize3045,
                TestAppleSize3550,
                TestAppleSize4055
            };
        }
    }
}
