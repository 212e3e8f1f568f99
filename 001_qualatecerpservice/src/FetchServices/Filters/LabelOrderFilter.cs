/*
 * Turns label order criteria into a query fragment. Both fetched flags are always sent, lowercased
 * from bool.ToString so the text reads true or false. The constructor starts both enum criteria at
 * NoFilter and both flags at false.
 */
using System;
using QualaTec.Erp.Service.BisonContracts.Types;

namespace QualaTec.Erp.Service.FetchServices.Filters
{
    public class LabelOrderFilter
    {
        public LabelOrderFilter()
        {
            LabelOrderType = LabelOrderType.NoFilter;
            OrderOriginType = OrderOriginType.NoFilter;

            IsFetched = false;
            IsFetched2 = false;
        }
        public LabelOrderType LabelOrderType { get; set; }
        public OrderOriginType OrderOriginType { get; set; }

        public bool IsFetched { get; set; }

        public bool IsFetched2 { get; set; }

        public override string ToString()
        {
            string toReturn = string.Format(
                "&SLT_GET1={0}&SLT_GET2={1}",
                this.IsFetched.ToString().ToLower(),
                this.IsFetched2.ToString().ToLower()
            );
            // A negative enum value adds no parameter; zero or above is sent as its number, so a
            // value of 2 gives "&SLT_ETY=2". The same rule applies to the origin type.
            if ((int)this.LabelOrderType >= 0)
            {
                toReturn += "&SLT_ETY=" + ((int)this.LabelOrderType).ToString();
            }
            if ((int)this.OrderOriginType >= 0)
            {
                toReturn += "&SLT_OUR=" + ((int)this.OrderOriginType).ToString();
            }

            return toReturn;
        }
    }
}
