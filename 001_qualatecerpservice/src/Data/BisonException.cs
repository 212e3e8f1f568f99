// ReSharper disable once CheckNamespace

using System;
using System.Runtime.Serialization;

namespace QualaTec.Erp.Service.Data
{
    /// <summary>
    /// Exception that can carry a second error text in BisonMessage and a URL, besides the standard
    /// message and inner exception.
    /// </summary>
    public class BisonException : Exception
    {
        public BisonException()
        {
        }

        /// <summary>
        /// Message and BisonMessage are stored separately, so the two texts can differ.
        /// </summary>
        public BisonException(string message, string bisonMessage, string url)
            : base(message)
        {
            this.BisonMessage = bisonMessage;
            this.Url = url;
        }

        public BisonException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Keeps the inner exception and url but leaves BisonMessage null.
        /// </summary>
        public BisonException(string message, Exception inner, string url)
            : base(message, inner)
        {
            this.Url = url;
        }

        protected BisonException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public string BisonMessage { get; set; }

        public string Url { get; set; }
    }
}
