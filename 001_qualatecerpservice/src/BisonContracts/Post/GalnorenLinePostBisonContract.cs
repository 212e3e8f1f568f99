/*
 * One order line after conversion, with OTYP holding the string form of the source line's order
 * type.
 */
namespace QualaTec.Erp.Service.BisonContracts.Post
{
	public class GalnorenLinePostBisonContract
	{
		public int KVA { get; set; }
		public string LNR { get; set; }
		public string AID { get; set; }
		public string OTYP { get; set; }
		public string ID { get; set; }
		public decimal PPRIS { get; set; }
	}
}
