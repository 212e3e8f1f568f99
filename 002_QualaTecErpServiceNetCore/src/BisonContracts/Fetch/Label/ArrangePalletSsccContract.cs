/*
 * Copies an ArrangePalletSsccBisonContract's SSCC, AID and KVA into Sscc, ArticleId and Quantity,
 * and supports shallow cloning; the bool constructor gives an empty instance only when passed
 * true.
 */
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
	public class ArrangePalletSsccContract : ICloneable
    {
		#region Constructor
		public ArrangePalletSsccContract(ArrangePalletSsccBisonContract bisonContract)
		{
			Sscc = bisonContract.SSCC;
			ArticleId = bisonContract.AID;
			Quantity = bisonContract.KVA;
		}
		/// <summary>
		/// Should only be used with BisonContract
		/// </summary>
		public ArrangePalletSsccContract(bool isUsedOnlyForTesting = false)
		{
			if (isUsedOnlyForTesting == false)
			{
				throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
			}
		}
		#endregion

		public string Sscc { get; set; }
		public string ArticleId { get; set; }
		public int Quantity { get; set; }

		/// <summary>
		/// Each property is a string or int, so the MemberwiseClone copy can be edited without
		/// touching the original.
		/// </summary>
		public virtual object Clone()
		{
			return MemberwiseClone();
		}
	}
}
