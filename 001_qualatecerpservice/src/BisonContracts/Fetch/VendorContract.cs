/*
 * Maps one raw vendor row from Bison into a vendor contract with readable property names. The main
 * constructor copies each field one-to-one, except the organisation number, which goes through
 * BisonConvertHelper.ConvertToOrganisationNumberString. The bool constructor builds an empty
 * instance only when passed true. Unlike the transport portal contracts, this type has no Clone
 * method.
 */
using QualaTec.Erp.Service.Helpers;
using System;
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class VendorContract
    {
        public VendorContract(VendorBisonContract bisonContract)
        {
            // A null bisonContract throws NullReferenceException on this first read, before any
            // property is assigned; string fields pass through unchanged, null and empty values
            // included.
            Id = bisonContract.LNR;
            Name = bisonContract.NAMN;
            Address = bisonContract.ADR1;
            Address2 = bisonContract.ADR2;
            PostCode = bisonContract.PNR;
            City = bisonContract.ORT;
            IpNumber = bisonContract.SMAK;
            CountryRegionCode = bisonContract.LNDK;
            PhoneNumber = bisonContract.TEL;
            FaxNumber = bisonContract.FAX;
            Email = bisonContract.EMAI;
            VatRegistrationNumber = bisonContract.VATN;
            Contact = bisonContract.KMAN;
            // EJN and KUJN land in bool properties and CFRA lands in an int, so
            // VendorBisonContract must expose types that convert implicitly to those; the
            // remaining targets are strings.
            SendLabelInformation = bisonContract.EJN;
            EditFreightDocument = bisonContract.CFRA;
            ShowCustomerName = bisonContract.KUJN;
            // The organisation number is the only value reshaped on the way in, so how
            // ConvertToOrganisationNumberString treats an empty or malformed ORG decides whether
            // the constructor fails.
            OrganisationNumber = BisonConvertHelper.ConvertToOrganisationNumberString(bisonContract.ORG);
            GlobalGAPNumber = bisonContract.GGAP;
            Gln = bisonContract.GLN;
            SjvNumber = bisonContract.SJV;
            CoC = bisonContract.COC;
            CertifiedByOrganisationCode = bisonContract.CBO;
            CertifiedByOrganisationCodeText = bisonContract.CBOX;
            PlantPassportText = bisonContract.VXTPNR;
        }

        /// <summary>
        /// new VendorContract() binds here with false and throws; pass true for an instance whose
        /// strings are null, whose flags are false and whose EditFreightDocument is zero.
        /// </summary>
        public VendorContract(bool isUsedOnlyForTesting = false)
        {
            if (!isUsedOnlyForTesting)
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
        }

        [DescriptionAttribute("Bison: LNR - NAV: No. (Code 20)")]
        public string Id { get; set; }
        [DescriptionAttribute("Bison: NAMN - NAV: Name (Text 50)")]
        public string Name { get; set; }
        [DescriptionAttribute("Bison: ADR1 - NAV: Address (Text 50)")]
        public string Address { get; set; }
        [DescriptionAttribute("Bison: ADR2 - NAV: Address 2 (Text 50)")]
        public string Address2 { get; set; }
        [DescriptionAttribute("Bison: PNR - NAV: Post Code (Code 20)")]
        public string PostCode { get; set; }
        [DescriptionAttribute("Bison: ORT - NAV: City (Text 30)")]
        public string City { get; set; }
        [DescriptionAttribute("Bison: SMAK - NAV: IPNo (Code 10)")]
        public string IpNumber { get; set; }
        [DescriptionAttribute("Bison: LNDK - NAV: Country Region Code")]
        public string CountryRegionCode { get; set; }
        [DescriptionAttribute("Bison: TEL - NAV: Phone No")]
        public string PhoneNumber { get; set; }
        [DescriptionAttribute("Bison: FAX - NAV: Fax No")]
        public string FaxNumber { get; set; }
        [DescriptionAttribute("Bison: EMAI - NAV: E-Mail")]
        public string Email { get; set; }
        [DescriptionAttribute("Bison: VATN - NAV: VAT Registration no")]
        public string VatRegistrationNumber { get; set; }
        [DescriptionAttribute("Bison: KMAN - NAV: Contact")]
        public string Contact { get; set; }
        [DescriptionAttribute("Bison: EJN - NAV: Send Label Information")]
        public bool SendLabelInformation { get; set; }
        [DescriptionAttribute("Bison: CFRA - NAV: Edit Freight Document")]
        public int EditFreightDocument { get; set; }
        [DescriptionAttribute("Bison: KUJN - NAV: Show Customer Name")]
        public bool ShowCustomerName { get; set; }
        [DescriptionAttribute("Bison: ORG - NAV: -")]
        public string OrganisationNumber { get; set; }
        [DescriptionAttribute("Bison: GGAP - NAV: GLOBALG.A.P.No.")]
        public string GlobalGAPNumber { get; set; }
        /// <summary>
        /// Gln through PlantPassportText are filled from GLN, SJV, COC, CBO, CBOX and VXTPNR in the
        /// main constructor, and unlike the properties above they carry no Description attribute.
        /// </summary>
        public string Gln { get; set; }
        public string SjvNumber { get; set; }
        public string CoC { get; set; }
        public string CertifiedByOrganisationCode { get; set; }
        public string CertifiedByOrganisationCodeText { get; set; }
        public string PlantPassportText { get; set; }
    }
}
