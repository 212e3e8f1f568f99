/*
 * Holds paging and sort settings as given: a property name, a SortTypes value, and optional skip
 * and take counts that may be null.
 */
namespace QualaTec.Erp.Service.Data
{
	public class BisonListFilter
	{
		public BisonListFilter(
			string orderByProperty,
			SortTypes sortType,
			int? skip,
			int? take
			)
		{
			OrderByProperty = orderByProperty;
			SortType = sortType;
			Skip = skip;
			Take = take;
		}

		public string OrderByProperty { get; set; }
		public SortTypes SortType { get; set; }
		public int? Skip { get; set; }
		public int? Take { get; set; }
	}
}
