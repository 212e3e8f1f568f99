/*
 * Caller-side export request that ForecastExportPostBisonContract's constructor copies unchanged.
 */
namespace QualaTec.Erp.Service.BisonContracts.Post
{
	public class ForecastExportPostContract
	{
		public string VendorId { get; set; }
		public string Email { get; set; }
		public int WeekFrom { get; set; }
		public int WeekTo { get; set; }
	}
}
