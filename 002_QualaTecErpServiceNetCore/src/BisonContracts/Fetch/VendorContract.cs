/*
 * Turns a VendorBisonContract into a vendor record with readable property names. The mapping
 * constructor copies source fields straight across, except ORG, which goes through a helper to
 * form OrganisationNumber. The bool constructor throws unless passed true, and then leaves every
 * property at its default. The Description attributes record each property's source field as
 * metadata and play no part in the copy.
 */
using System;
using System.ComponentModel;
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
	public class VendorContract
    {
		#region Constructor
		/// <summary>
		/// A null bisonContract throws NullReferenceException on the first read.
		/// </summary>
		public VendorContract(VendorBisonContract bisonContract)
		{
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
			// The two bools and the int CFRA pass through unchanged, so EditFreightDocument keeps
			// whatever integer the row held, with no range check.
			SendLabelInformation = bisonContract.EJN;
			EditFreightDocument = bisonContract.CFRA;
			ShowCustomerName = bisonContract.KUJN;
			// OrganisationNumber is whatever ConvertToOrganisationNumberString returns for ORG, so
			// it may not equal the raw field.
			OrganisationNumber = BisonConvertHelper.ConvertToOrganisationNumberString(bisonContract.ORG);		
			GlobalGAPNumber = bisonContract.GGAP;
			Gln = bisonContract.GLN;
			SjvNumber = bisonContract.SJV;
		}
		/// <summary>
		/// A bare new VendorContract() binds here with the default false and throws; pass true to
		/// get an instance whose properties are all null, false or zero.
		/// </summary>
		public VendorContract(bool isUsedOnlyForTesting = false)
		{
			if (!isUsedOnlyForTesting)
			{
				throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
			}
		}
		#endregion
		#region Information        
		[Description("Bison: LNR - NAV: No. (Code 20)")]
		public string Id { get; set; }

		[Description("Bison: NAMN - NAV: Name (Text 50)")]
		public string Name { get; set; }

		[Description("Bison: ADR1 - NAV: Address (Text 50)")]
		public string Address { get; set; }

		[Description("Bison: ADR2 - NAV: Address 2 (Text 50)")]
		public string Address2 { get; set; }

		[Description("Bison: PNR - NAV: Post Code (Code 20)")]
		public string PostCode { get; set; }

		[Description("Bison: ORT - NAV: City (Text 30)")]
		public string City { get; set; }

		[Description("Bison: SMAK - NAV: IPNo (Code 10)")]
		public string IpNumber { get; set; }

		[Description("Bison: LNDK - NAV: Country Region Code")]
		public string CountryRegionCode { get; set; }

		[Description("Bison: TEL - NAV: Phone No")]
		public string PhoneNumber { get; set; }

		[Description("Bison: FAX - NAV: Fax No")]
		public string FaxNumber { get; set; }

		[Description("Bison: EMAI - NAV: E-Mail")]
		public string Email { get; set; }

		[Description("Bison: VATN - NAV: VAT Registration no")]
		public string VatRegistrationNumber { get; set; }

		[Description("Bison: KMAN - NAV: Contact")]
		public string Contact { get; set; }

		[Description("Bison: EJN - NAV: Send Label Information")]
		public bool SendLabelInformation { get; set; }

		[Description("Bison: CFRA - NAV: Edit Freight Document")]
		public int EditFreightDocument { get; set; }

		[Description("Bison: KUJN - NAV: Show Customer Name")]
		public bool ShowCustomerName { get; set; }

		[Description("Bison: ORG - NAV: -")]
		public string OrganisationNumber { get; set; }

		[Description("Bison: GGAP - NAV: GLOBALG.A.P.No.")]
		public string GlobalGAPNumber { get; set; }

		/// <summary>
		/// Gln and SjvNumber have no Description attribute; the constructor fills them from GLN and
		/// SJV.
		/// </summary>
		public string Gln { get; set; }

		public string SjvNumber { get; set; }
		#endregion
	}
}
