/*
 * Caller-side forecast entry; ForecastPostBisonContract copies its four values unchanged.
 */
namespace QualaTec.Erp.Service.BisonContracts.Post
{
	public class ForecastPostContract
	{
		public string VendorId { get; set; }
		public string ForecastId { get; set; }
		public int Week { get; set; }
		public int Forecast { get; set; }
	}
}
