/*
 * Holds raw fields; ArrangePalletSsccContract's constructor copies SSCC, AID and KVA from it.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public class ArrangePalletSsccBisonContract
	{
		public string SSCC { get; set; }
		public string AID { get; set; }
		public int KVA { get; set; }
		public string BEN { get; set; }
	}
}
