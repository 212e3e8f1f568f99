/*
 * Maps a TransportPlaningOutBisonContract onto named properties, copying every field directly
 * except ANKT, which becomes a TimeSpan; the bool constructor gives an empty instance only when
 * passed true.
 */
using System;
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class TransportPlaningOutContract
    {
		#region Constructor
		public TransportPlaningOutContract(TransportPlaningOutBisonContract bisonContract)
		{
			CustomId = bisonContract.KNR;
			CustomerName = bisonContract.NAMN;
			ExactQuantity = bisonContract.KVA;
			RoundedQuantity = bisonContract.KVA_AVR;
			District = bisonContract.DIS;
			// ANKT has no empty check, so construction throws whenever TimeSpan.Parse cannot read
			// the helper's output for it.
			ArrivalTime = TimeSpan.Parse(BisonConvertHelper.ConvertBisonTimeToString(bisonContract.ANKT));
			City = bisonContract.ORT;
		}
		public TransportPlaningOutContract(bool isUsedOnlyForTesting = false)
		{
			if (!isUsedOnlyForTesting)
			{
				throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
			}
		}
		#endregion
		public string CustomId { get; set; }
		public string CustomerName { get; set; }
		public double ExactQuantity { get; set; }
		public int RoundedQuantity { get; set; }
		public string District { get; set; }
		public TimeSpan ArrivalTime { get; set; }
		public string City { get; set; }
	}
}
