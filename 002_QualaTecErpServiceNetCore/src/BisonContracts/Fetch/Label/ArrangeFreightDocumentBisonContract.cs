/*
 * Carries the raw fields that ArrangeFreightDocumentContract's constructor maps to named
 * properties, with APP and KVA already integers.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public class ArrangeFreightDocumentBisonContract
	{
		public string FRNR { get; set; }
		public string PLN { get; set; }
		public string ROWID { get; set; }
		public string AID { get; set; }
		public string BEN { get; set; }
		public int APP { get; set; }
		public int KVA { get; set; }
	}
}
