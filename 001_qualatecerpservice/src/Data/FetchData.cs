/*
 * Result handed to callers: a total count, a row count and the typed payload.
 */
using Newtonsoft.Json;

// ReSharper disable once CheckNamespace
namespace QualaTec.Erp.Service.Data
{
    public class FetchData<T>
    {
        public int COUNT { get; set; }
        public int NbrOfRows { get; set; }
        public T data { get; set; }
    }

    
}
