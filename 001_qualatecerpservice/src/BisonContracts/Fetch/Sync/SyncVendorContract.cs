/*
 * Maps a vendor record from Bison into a sync contract, copying LNR, NAMN, the address fields,
 * LNDK, ORG and GLN to named properties. On the Bison class the Description attributes give each
 * field's meaning, and on the sync class they name the Bison source field. ModifiedDate is the one
 * converted value, taken from UDAT by SyncDateHelper.ConvertToDate; Clone returns a shallow
 * MemberwiseClone copy.
 */
using System;
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Sync
{
    public class SyncVendorBisonContract : BaseSyncBisonContract
    {
        [Description("Id")]
        public string LNR { get; set; }

        [Description("Name")]
        public string NAMN { get; set; }

        [Description("Address1")]
        public string ADR1 { get; set; }

        [Description("Address2")]
        public string ADR2 { get; set; }

        [Description("PostCode")]
        public string PNR { get; set; }

        [Description("City")]
        public string ORT { get; set; }

        /// <summary>
        /// The country field is LNDK here, while the customer record uses LAND.
        /// </summary>
        [Description("CountryId")]
        public string LNDK { get; set; }

        [Description("OrganisationNumber")]
        public string ORG { get; set; }

        [Description("GLN")]
        public string GLN { get; set; }
    }

    public class SyncVendorContract : BaseSyncContract
    {
        public SyncVendorContract(SyncVendorBisonContract bisonContract)
        {
            Id = bisonContract.LNR;
            Name = bisonContract.NAMN;
            Address1 = bisonContract.ADR1;
            Address2 = bisonContract.ADR2;
            PostCode = bisonContract.PNR;
            City = bisonContract.ORT;
            CountryId = bisonContract.LNDK;
            OrganisationNumber = bisonContract.ORG;
            GLN = bisonContract.GLN;

            // ConvertToDate with no time string maps "0", null or empty to DateTime.MinValue,
            // parses a yyyyMMdd value to midnight of that day, and throws an Exception naming the
            // input otherwise.
            ModifiedDate = SyncDateHelper.ConvertToDate(bisonContract.UDAT);
        }

        /// <summary>
        /// Throws unless true is passed; the test instance leaves the vendor fields null.
        /// </summary>
        public SyncVendorContract(bool isUsedOnlyForTesting = false) { if (!isUsedOnlyForTesting) { throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!"); } }

        [Description("Bison: LNR")]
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

        [Description("Bison: LNDK")]
        public string CountryId { get; set; }

        [Description("Bison: ORG")]
        public string OrganisationNumber { get; set; }

        [Description("Bison: GLN")]
        public string GLN { get; set; }

        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }
}
