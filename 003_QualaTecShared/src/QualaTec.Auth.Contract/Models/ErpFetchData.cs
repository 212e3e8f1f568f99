/*
 * Generic holders for fetched data: ErpFetchData<T> keeps status fields, counts and a payload, and
 * ErpFetchDataFactory copies its counts into an ErpFetchDataResult<TO> with a new payload,
 * dropping the status fields and the original data.
 */
namespace QualaTec.Auth.Contract.Models
{
    public class ErpFetchData<T>
    {
        // These need lower first letter.
        public bool success { get; set; }

        public string message { get; set; }
        public string errorId { get; set; }
        public string warning { get; set; }

        public int? COUNT { get; set; }
        public int NbrOfRows { get; set; }
        public T data { get; set; }
    }

    public class ErpFetchDataResult<T>
    {
        public int COUNT { get; set; }
        public int NbrOfRows { get; set; }
        public T data { get; set; }
    }

    public static class ErpFetchDataFactory<FROM, TO>
    {
        public static ErpFetchDataResult<TO> Create(ErpFetchData<FROM> erpData, TO data)
        {
            // A null COUNT becomes 0, e.g. COUNT null with NbrOfRows 5 gives COUNT 0 and NbrOfRows
            // 5; erpData itself must not be null.
            return new ErpFetchDataResult<TO>
            {
                COUNT = erpData.COUNT ?? 0,
                NbrOfRows = erpData.NbrOfRows,
                data = data
            };
        }
    }
}
