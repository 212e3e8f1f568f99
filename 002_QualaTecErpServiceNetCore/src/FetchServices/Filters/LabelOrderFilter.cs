/*
 * Builds a label order fragment. The constructor starts both fetched flags as false and both type
 * filters at NoFilter. ToString always sends SLT_GET1 and SLT_GET2, and adds SLT_ETY or SLT_OUR as
 * integers only for non-negative enum values.
 */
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
			// bool.ToString gives True or False, which is lowered to true or false.
			string result = string.Format("&SLT_GET1={0}&SLT_GET2={1}", IsFetched.ToString().ToLower(), IsFetched2.ToString().ToLower());

			if (LabelOrderType >= 0)
				result += "&SLT_ETY=" + ((int)LabelOrderType).ToString();
			if (OrderOriginType >= 0)
				result += "&SLT_OUR=" + ((int)OrderOriginType).ToString();

			return result;
		}
	}
}
