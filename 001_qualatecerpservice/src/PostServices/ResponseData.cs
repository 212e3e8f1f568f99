/*
 * Holds what a post service returns: a success flag, id, error and message text plus an untyped
 * payload. It also defines a separate nested shape for a response body with system messages,
 * errors, a count and a success flag.
 */
using Newtonsoft.Json;
using QualaTec.Erp.Service.Helpers;

// ReSharper disable once CheckNamespace
namespace QualaTec.Erp.Service.PostServices
{
    public class ResponseData
    {
        public bool Success { get; set; }
        public string Id { get; set; }
        public string Errors { get; set; }
        public string Message { get; set; }
        public object Data { get; set; }
    }
    public class ResponseBodyData
    {
        public Root root { get; set; }
        /// <summary>
        /// Inside ResponseBodyData this nested class hides the System namespace, so framework types
        /// referenced here need global::System.
        /// </summary>
        public class System
        {
            public string msg { get; set; }
            public string errfld { get; set; }
            public string errId { get; set; }
            public string warning { get; set; }
        }

        public class Errors
        {
            public string id { get; set; }
            public string msg { get; set; }
        }

        public class Data
        {
            public string COUNT { get; set; }
        }

        public class Root
        {
            public System system { get; set; }
            public Errors errors { get; set; }
            public Data data { get; set; }
            public bool success { get; set; }
        }
    }
}
