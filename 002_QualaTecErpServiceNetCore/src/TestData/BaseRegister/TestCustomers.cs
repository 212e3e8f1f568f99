/*
 * Customer fixtures that share the same placeholder address, post code and phone and differ only
 * in Id and Name. Only the customer with Id "2305" is returned by GetAll and used by
 * TestShipAddresses, whose addresses point back to it through CustomerNo. The other three
 * customers can be reached only through their own fields.
 */
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch;

namespace QualaTec.Erp.Service.TestData.BaseRegister
{
    public class TestCustomers
    {
        public static CustomerContract TestQualaTecEkFor = new CustomerContract(true)
        {
            Id = "1",
            Name = "SydGrönt Ek. För.",
            Address = "Address 1",
            Address2 = "Address 2",
            PostCode = "123 45",
            City = "City",
            Phone = "042-111111",
        };
        public static CustomerContract TestQualaTecForslov = new CustomerContract(true)
        {
            Id = "2",
            Name = "SydGrönt Förslöv",
            Address = "Address 1",
            Address2 = "Address 2",
            PostCode = "123 45",
            City = "City",
            Phone = "042-111111",
        };
        public static CustomerContract TestQualaTecPackeri = new CustomerContract(true)
        {
            Id = "3",
            Name = "SydGrönt Packeri",
            Address = "Address 1",
            Address2 = "Address 2",
            PostCode = "123 45",
            City = "City",
            Phone = "042-111111",
        };
        public static CustomerContract TestCustomerSolrilia = new CustomerContract(true)
        {
            Id = "2305",
            Name = "Solrilia Test Customer",
            Address = "Address 1",
            Address2 = "Address 2",
            PostCode = "123 45",
            City = "City",
            Phone = "042-111111",
        };

        /// <summary>
        /// Builds a new one-element list on each call, so a test counting the result sees 1, not
        /// the 4 customer fields declared above.
        /// </summary>
        public static List<CustomerContract> GetAll()
        {
            return new List<CustomerContract>()
            {
                TestCustomerSolrilia,
            };
        }
    }
}
