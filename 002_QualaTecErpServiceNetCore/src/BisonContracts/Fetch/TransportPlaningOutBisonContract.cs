/*
 * Holds the raw row that TransportPlaningOutContract reads; ANKT stays text here and is parsed
 * into a TimeSpan there.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class TransportPlaningOutBisonContract
	{
		public string KNR { get; set; }
		public string NAMN { get; set; }
		public double KVA { get; set; }
		public int KVA_AVR { get; set; }
		public string DIS { get; set; }
		public string ANKT { get; set; }
		public string ORT { get; set; }
	}
}
