/*
 * Ship address fixtures for the customer with Id "2305". The two addresses differ only in Id and
 * Name and share every other placeholder value.
 */
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch.Address;

namespace QualaTec.Erp.Service.TestData.BaseRegister
{
    public class TestShipAddresses
    {
        /// <summary>
        /// CustomerNo is taken once from TestCustomers, when this class is first initialized, so
        /// both addresses link to that customer's Id instead of repeating the literal.
        /// </summary>
        public static ShipAddressContract TestShipAddressSolrilia1 = new ShipAddressContract(true)
        {
            Id = "101",
            Name = "ShipAddressName 1",
            Address = "Address",
            Address2 = "Address 2",
            City = "City",
            Contact = "Contact Name",
            Phone = "042-987654",
            CustomerNo = TestCustomers.TestCustomerSolrilia.Id,
        };
        public static ShipAddressContract TestShipAddressSolrilia2 = new ShipAddressContract(true)
        {
            Id = "102",
            Name = "ShipAddressName 2",
            Address = "Address",
            Address2 = "Address 2",
            City = "City",
            Contact = "Contact Name",
            Phone = "042-987654",
            CustomerNo = TestCustomers.TestCustomerSolrilia.Id,
        };

        public static List<ShipAddressContract> GetAll()
        {
            return new List<ShipAddressContract>()
            {
                TestShipAddressSolrilia1,
                TestShipAddressSolrilia2,
            };
        }
    }
    
}
