/*
 * Converts each SplittedOrderBisonContract into a SplittedOrderContract and keeps the order. An
 * empty list gives an empty List, and a null list makes Select throw ArgumentNullException.
 */
using QualaTec.Erp.Service.Helpers;
using System.Collections.Generic;
using System.Linq;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class SplittedOrderListContract
    {
        public SplittedOrderListContract(List<SplittedOrderBisonContract> list)
        {

            List = list.Select(x => new SplittedOrderContract {NewOrderId = x.NEW_ANR, NewOrderLine =  x.NEW_LINE, OldOrderId = x.OLD_ANR, OldOrderLine = x.OLD_LINE}).ToList();
        }


        public List<SplittedOrderContract> List { get; set; }
    }
}
