/*
 * Holds the two strings, KOD and TXT, that AppleSizeContract copies into Id and Name.
 */
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public class AppleSizeBisonContract
    {
		[Description("NAV: Code")]
		public string KOD { get; set; }
		
		[Description("NAV: Description")]
		public string TXT { get; set; }	
	}
}
