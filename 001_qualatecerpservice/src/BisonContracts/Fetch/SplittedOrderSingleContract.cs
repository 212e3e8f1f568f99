/*
 * Wraps one SplittedOrderBisonContract as a List that holds exactly one SplittedOrderContract, the
 * same shape SplittedOrderListContract gives. A null argument throws NullReferenceException.
 */
using System.Collections.Generic;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class SplittedOrderSingleContract
    {
        public SplittedOrderSingleContract(SplittedOrderBisonContract bisonContract)
        {

            List = new List<SplittedOrderContract>
            {
                new SplittedOrderContract {NewOrderId = bisonContract.NEW_ANR, NewOrderLine =  bisonContract.NEW_LINE, OldOrderId = bisonContract.OLD_ANR, OldOrderLine = bisonContract.OLD_LINE}
            };
        }


        public List<SplittedOrderContract> List { get; set; }
    }
}
