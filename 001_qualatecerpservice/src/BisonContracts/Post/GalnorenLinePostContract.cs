/*
 * One order line as a caller supplies it. The converting order constructor copies every value
 * except OrderType, which BisonConvertHelper turns into the OTYP string.
 */
using QualaTec.Erp.Service.BisonContracts.Types;

namespace QualaTec.Erp.Service.BisonContracts.Post
{
	public class GalnorenLinePostContract
	{
		public int Quantity { get; set; }
		public string VendorId { get; set; }
		public string ArticleId { get; set; }
		public BisonOrderType OrderType { get; set; }
        public string ReferenceId { get; set; }
        public decimal CustomerPrice { get; set; }
    }
}
