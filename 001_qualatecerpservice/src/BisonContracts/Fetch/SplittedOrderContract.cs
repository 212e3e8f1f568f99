/*
 * Old and new order id and line pair. The mapping constructor copies the four fields, and the
 * public parameterless constructor lets the list and single contracts build instances with object
 * initializers.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class SplittedOrderContract
    {
        public SplittedOrderContract()
        {
        }

        public SplittedOrderContract(SplittedOrderBisonContract bisonContract)
        {
            OldOrderId = bisonContract.OLD_ANR;
            OldOrderLine = bisonContract.OLD_LINE;
            NewOrderId = bisonContract.NEW_ANR;
            NewOrderLine = bisonContract.NEW_LINE;
        }

        public int NewOrderLine { get; set; }
        public string NewOrderId { get; set; }
        public int OldOrderLine { get; set; }
        public string OldOrderId { get; set; }
    }
}
