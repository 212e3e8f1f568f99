namespace QualaTec.Shared.Models
{
    /// <summary>
    /// Holds the same response in two forms: a dynamic object for member access and the raw text.
    /// </summary>
    public class PostDataResponse
    {
        /// <summary>
        /// Gets or sets the URL.
        /// </summary>
        /// <value>The URL.</value>
        public string Url { get; set; }

        /// <summary>
        /// Gets or sets the data as dynamic.
        /// </summary>
        /// <value>The data as dynamic.</value>
        public dynamic DataAsDynamic { get; set; }

        /// <summary>
        /// Gets or sets the data as string.
        /// </summary>
        /// <value>The data as string.</value>
        public string DataAsString { get; set; }
    }
}
