/*
 * Exception that may carry an ERP-side message and a URL beside its own message; each constructor
 * sets a different subset, and the public setters let callers fill in the rest later.
 */
using System;

namespace QualaTec.Auth.Contract
{
    public class SharedApiException : Exception
    {
        public SharedApiException(string message)
            : base(message)
        {
        }

        public SharedApiException(string message, string erpMessage, string url)
            : base(message)
        {
            this.ErpMessage = erpMessage;
            this.Url = url;
        }

        public SharedApiException(string message, Exception inner, string url)
            : base(message, inner)
        {
            this.Url = url;
        }

        public string ErpMessage { get; set; }

        public string Url { get; set; }
    }
}
