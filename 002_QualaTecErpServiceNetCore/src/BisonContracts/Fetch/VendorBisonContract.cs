/*
 * Holds the raw vendor fields that VendorContract maps to readable names. Every property except
 * GLN and SJV carries a Description attribute naming a matching field. These attributes are
 * metadata only and do not affect the mapping.
 */
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class VendorBisonContract
    {
		[Description("NAV: No. (Code 20)")]
		public string LNR { get; set; }

		[Description("NAV: Name (Text 50)")]
		public string NAMN { get; set; }

		[Description("NAV: Contact")]
		public string KMAN { get; set; }

		[Description("NAV: IP No. (Code 10)")]
		public string IP { get; set; }

		[Description("NAV: Address (Text 50)")]
		public string ADR1 { get; set; }

		[Description("NAV: Address 2 (Text 50)")]
		public string ADR2 { get; set; }

		[Description("NAV: Post Code (Code 20)")]
		public string PNR { get; set; }

		[Description("NAV: City (Text 30)")]
		public string ORT { get; set; }

		[Description("NAV: IP no")]
		public string SMAK { get; set; }
		
		[Description("NAV: Country region code")]
		public string LNDK { get; set; }
		
		[Description("NAV: Phone no")]
		public string TEL { get; set; }
		
		[Description("NAV: Fax no")]
		public string FAX { get; set; }
		
		[Description("NAV: E-Mail")]
		public string EMAI { get; set; }
		
		[Description("NAV: VAT Registration no")]
		public string VATN { get; set; }
		
		/// <summary>
		/// EJN and KUJN are bools and CFRA is an int; all three are copied unconverted into
		/// VendorContract.
		/// </summary>
		[Description("NAV: Send Label Information")]
		public bool EJN { get; set; }
		
		[Description("NAV: Edit Freight Document")]
		public int CFRA { get; set; }
		
		[Description("NAV: Show Customer Name")]
		public bool KUJN { get; set; }

		/// <summary>
		/// ORG is not copied directly; VendorContract passes it through
		/// ConvertToOrganisationNumberString.
		/// </summary>
		[Description("NAV: -")]
		public string ORG { get; set; }

		[Description("NAV: GLOBALG.A.P.No.")]
		public string GGAP { get; set; }

		public string GLN { get; set; }

		public string SJV { get; set; }
	}
}
