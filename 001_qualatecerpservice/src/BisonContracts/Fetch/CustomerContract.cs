  /*
   * Maps a Bison customer record onto named properties. The constructor copies all fourteen fields
   * one to one with no conversion or validation, so null strings from Bison stay null. The bool
   * constructor throws unless given true, which keeps ordinary code from creating a customer that
   * has no Bison source.
   */
  using QualaTec.Auth.Contract.SharedInterfaces;
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch {
    public class CustomerContract {
        public CustomerContract(CustomerBisonContract bisonContract) {
            this.Id = bisonContract.KNR;
            this.Name = bisonContract.NAMN;
            this.Address = bisonContract.ADR1;
            this.Address2 = bisonContract.ADR2;
            this.PostCode = bisonContract.PNR;
            this.City = bisonContract.ORT;
            this.CountryRegionCode = bisonContract.LAND;
            this.Phone = bisonContract.TEL;
            this.Fax = bisonContract.FAX;
            this.Contact = bisonContract.KMAN;
            this.CreditLimit = bisonContract.CRELIM;
            this.Email = bisonContract.EMAI;
            this.VatRegistrationNumber = bisonContract.MOMSREG;
            this.ExtDocNoMandatory = bisonContract.EBNRJN;
        }

        /// <summary>
        /// Tests pass true to get an empty instance, with Id and the other strings null and
        /// CreditLimit 0.
        /// </summary>
        public CustomerContract(bool isUsedOnlyForTesting = false) {
            if (!isUsedOnlyForTesting) {
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
            }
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
        /// An int copied from CRELIM, so it cannot hold a fractional limit.
        /// </summary>
        public int CreditLimit { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string VatRegistrationNumber { get; set; }
        public bool ExtDocNoMandatory { get; set; }
    }
}
