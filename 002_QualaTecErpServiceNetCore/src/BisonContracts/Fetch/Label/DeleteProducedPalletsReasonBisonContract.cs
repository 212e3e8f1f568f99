/*
 * Holds the raw BORS and BORSX strings copied into DeleteProducedPalletsReasonContract's Id and
 * Reason.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public class DeleteProducedPalletsReasonBisonContract
	{
		public string BORS { get; set; }
		public string BORSX { get; set; }
	}
}
