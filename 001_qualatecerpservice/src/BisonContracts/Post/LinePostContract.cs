/*
 * One order line as a caller supplies it; CustomerOrderWithLinesPostBisonContract copies all six
 * values unchanged into its line record.
 */
namespace QualaTec.Erp.Service.BisonContracts.Post
{
    public class LinePostContract
    {
        public int Quantity { get; set; }
        public string ArticleId { get; set; }
        public string ReferenceId { get; set; }
        public decimal CustomerPrice { get; set; }

        public int LineNumber { get; set; }
        public string LineComment { get; set; }
    }
}
