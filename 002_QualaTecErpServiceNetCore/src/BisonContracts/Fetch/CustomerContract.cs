/*
 * Customer record built by a one-to-one copy of the fourteen CustomerBisonContract columns, with
 * no conversion or validation. The bool constructor throws unless passed true, leaving tests as
 * the only place an empty instance is created.
 */
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class CustomerContract
    {
        /// <summary>
        /// Adding a Bison column needs a property in both classes and an assignment here; the
        /// assignment order differs from the declaration order below, which has no effect.
        /// </summary>
        public CustomerContract(CustomerBisonContract bisonContract)
        {
            Id = bisonContract.KNR;
            Name = bisonContract.NAMN;
            Address = bisonContract.ADR1;
            Address2 = bisonContract.ADR2;
            PostCode = bisonContract.PNR;
            City = bisonContract.ORT;
            CountryRegionCode = bisonContract.LAND;
            Phone = bisonContract.TEL;
            Fax = bisonContract.FAX;
            Contact = bisonContract.KMAN;
            CreditLimit = bisonContract.CRELIM;
            Email = bisonContract.EMAI;
            VatRegistrationNumber = bisonContract.MOMSREG;
            ExtDocNoMandatory = bisonContract.EBNRJN;
        }

        public CustomerContract(bool isUsedOnlyForTesting = false)
        {
            if (!isUsedOnlyForTesting)
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
        }

        public string Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Address2 { get; set; }
        public string PostCode { get; set; }
        public string City { get; set; }
        public string CountryRegionCode { get; set; }
        public string Phone { get; set; }
        public string Contact { get; set; }
        /// <summary>
        /// Whole-number limit copied from CRELIM; as an int it is 0 when the source never set it,
        /// so 0 does not distinguish "none" from "zero".
        /// </summary>
        public int CreditLimit { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string VatRegistrationNumber { get; set; }
        public bool ExtDocNoMandatory { get; set; }
    }
}
