using System.Collections.Generic;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class SplittedOrderSingleContract
    {
        public SplittedOrderSingleContract(SplittedOrderBisonContract x)
        {

            List = new List<SplittedOrderContract>
            {
                new SplittedOrderContract {NewOrderId = x.NEW_ANR, NewOrderLine =  x.NEW_LINE, OldOrderId = x.OLD_ANR, OldOrderLine = x.OLD_LINE}
            };
        }


        public List<SplittedOrderContract> List { get; set; }
    }
}
