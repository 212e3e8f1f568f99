/*
 * Holds one customer fixture, Id "3800", using the same placeholder address and phone values as
 * TestCustomers. GetAll returns it alone in a new list.
 */
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch;

namespace QualaTec.Erp.Service.TestData.BaseRegister
{
    public class TestMGCustomers
    {
        public static CustomerContract TestCustomerSInvest = new CustomerContract(true)
        {
            Id = "3800",
            Name = "Exempel Handel AB",
            Address = "Address 1",
            Address2 = "Address 2",
            PostCode = "123 45",
            City = "City",
            Phone = "042-111111",
        };

        public static List<CustomerContract> GetAll()
        {
            return new List<CustomerContract>
            {
                TestCustomerSInvest
            };
        }
    }
}
