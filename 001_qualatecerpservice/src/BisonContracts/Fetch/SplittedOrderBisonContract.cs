/*
 * Raw records that pair an old order id and line with a new id and line. The List and Single
 * wrappers hold many such records, or one, under a property named data.
 */
using System.Collections.Generic;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class SplittedOrderBisonContract
    {
        public string OLD_ANR { get; set; }
        public int OLD_LINE { get; set; }
        public string NEW_ANR { get; set; }
        public int NEW_LINE { get; set; }

    }


    public class SplittedOrderListBisonContract
    {
        public List<SplittedOrderBisonContract> data { get; set; }
    }

    public class SplittedOrderSingleBisonContract
    {
        public SplittedOrderBisonContract data { get; set; }
    }
}
