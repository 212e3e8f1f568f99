/*
 * Holds an order id and a line number; unlike the other filters, it defines no ToString.
 */
namespace QualaTec.Erp.Service.FetchServices.Filters
{
    public class SplittedOrdersFilter
    {
        public string OrderId { get; set; }
        public int Line { get; set; }

    }
}
