/*
 * ErpResponseData is a flat result with a success flag, id, error and message text, plus an
 * untyped payload and a string form of it; ErpResponseBodyData's nested classes mirror a root that
 * holds system and error messages, a data object with COUNT, and a success flag.
 */
namespace QualaTec.Auth.Contract.Models
{
    public class ErpResponseData
    {
        public bool Success { get; set; }
        public string Id { get; set; }
        public string Errors { get; set; }
        public string Message { get; set; }
        public object Data { get; set; }
        public string DataAsString { get; set; }
    }

    public class ErpResponseBodyData
    {
        public Root root { get; set; }
        /// <summary>
        /// Inside ErpResponseBodyData this nested System hides the System namespace, so members of
        /// the class must write global::System to reach it.
        /// </summary>
        public class System
        {
            public string msg { get; set; }
            public string errId { get; set; }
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
