/*
 * One converted order line; unlike the vendor-carrying variant, it holds a line number and a
 * comment.
 */
namespace QualaTec.Erp.Service.BisonContracts.Post
{
	public class LinePostBisonContract
	{
		public int KVA { get; set; }
		public string AID { get; set; }
		public string ID { get; set; }
		public decimal PPRIS { get; set; }
		public int EDIPOS { get; set; }
		public string OTXT { get; set; }
	}
}
