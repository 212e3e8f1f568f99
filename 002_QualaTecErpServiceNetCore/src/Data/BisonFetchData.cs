/*
 * Carries Bison's fetch response envelope and reduces it to FetchData. FetchData keeps only the
 * counts and the already-converted payload, so success, message, errors and warning do not carry
 * over.
 */
namespace QualaTec.Erp.Service.Data
{
	public class BisonFetchData<T>
	{
		public bool success { get; set; }
		public string message { get; set; }
		public string errorId { get; set; }
		public object errors { get; set; }
		public string warning { get; set; }
		public int? COUNT { get; set; }
		public int NbrOfRows { get; set; }
		public T data { get; set; }
	}

	public static class FetchDataFactory
		<FROM, TO>
	{
		public static FetchData<TO> Create(
			BisonFetchData<FROM> bisonData,
			TO data)
		{
			// A missing COUNT becomes 0.
			return new FetchData<TO>
			{
				COUNT = bisonData.COUNT ?? 0,
				NbrOfRows = bisonData.NbrOfRows,
				data = data
			};
		}
	}

	public class FetchData<T>
	{
		public int COUNT { get; set; }
		public int NbrOfRows { get; set; }
		public T data { get; set; }
	}
}
