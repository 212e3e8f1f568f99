/*
 * Copies an AppleSizeBisonContract's KOD and TXT into Id and Name, and derives a size label from
 * Name; the bool constructor throws unless passed true.
 */
using System;
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public class AppleSizeContract
    {
		#region Constructor
		public AppleSizeContract(AppleSizeBisonContract bisonContract)
		{
			Id = bisonContract.KOD;
			Name = bisonContract.TXT;
		}
		public AppleSizeContract(bool isUsedOnlyForTesting = false)
		{
			if (!isUsedOnlyForTesting)
			{
				throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
			}
		}
		#endregion

		#region Information        
		[Description("Bison: KOD")]
		public string Id { get; set; }

		[Description("Bison: TXT")]
		public string Name { get; set;  }

		/// <summary>
		/// Recomputed on every read, so it follows later changes to Name; a null Name gives only
		/// the fixed prefix and its trailing space.
		/// </summary>
		public string Size { get { return "Storlek " + Name; } }
		#endregion
	}
}
