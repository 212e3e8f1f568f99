/*
 * Converts a customer record from Bison into a sync contract, copying each Bison field to a named
 * property whose Description attribute records its source field. ModifiedDate, derived by
 * SyncDateHelper.ConvertToDate from the UDAT string, is the one value that is converted rather
 * than copied. Clone returns a shallow MemberwiseClone copy.
 */
using System;
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Sync
{
    public class SyncCustomerContract : BaseSyncContract
    {
        public SyncCustomerContract(SyncCustomerBisonContract bisonContract)
        {
            Id = bisonContract.KNR;
            Name = bisonContract.NAMN;
            Address1 = bisonContract.ADR1;
            Address2 = bisonContract.ADR2;
            PostCode = bisonContract.PNR;
            City = bisonContract.ORT;
            CountryId = bisonContract.LAND;
            Phone = bisonContract.TEL;
            Fax = bisonContract.FAX;
            Contact = bisonContract.KMAN;
            Email = bisonContract.EMAI;
            VatRegistrationNumber = bisonContract.MOMSREG;

            // With no time argument, ConvertToDate returns DateTime.MinValue for "0", null or an
            // empty string, and otherwise parses UDAT as yyyyMMdd at midnight; text in any other
            // form throws an Exception whose message includes the input.
            ModifiedDate = SyncDateHelper.ConvertToDate(bisonContract.UDAT);
        }

        /// <summary>
        /// Throws unless true is passed, leaving all customer fields null in the test instance.
        /// </summary>
        public SyncCustomerContract(bool isUsedOnlyForTesting = false) { if (!isUsedOnlyForTesting) { throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!"); } }

        [Description("Bison: KNR")]
        public string Id { get; set; }

        [Description("Bison: NAMN")]
        public string Name { get; set; }

        [Description("Bison: ADR1")]
        public string Address1 { get; set; }

        [Description("Bison: ADR2")]
        public string Address2 { get; set; }

        [Description("Bison: PNR")]
        public string PostCode { get; set; }

        [Description("Bison: ORT")]
        public string City { get; set; }

        [Description("Bison: LAND")]
        public string CountryId { get; set; }

        [Description("Bison: TEL")]
        public string Phone { get; set; }

        [Description("Bison: KMAN")]
        public string Contact { get; set; }

        [Description("Bison: FAX")]
        public string Fax { get; set; }

        [Description("Bison: EMAI")]
        public string Email { get; set; }

        [Description("Bison: MOMSREG")]
        public string VatRegistrationNumber { get; set; }

        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }
}
