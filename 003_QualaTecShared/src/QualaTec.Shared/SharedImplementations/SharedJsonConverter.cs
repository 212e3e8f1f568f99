using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using ISharedJsonConverter = QualaTec.Auth.Contract.SharedInterfaces.ISharedJsonConverter;

namespace QualaTec.Shared.SharedImplementations
{
    /// <summary>
    /// Json.NET based implementation of ISharedJsonConverter.
    /// </summary>
    /// <seealso cref="ISharedJsonConverter" />
    public class SharedJsonConverter : ISharedJsonConverter
    {
        /// <summary>
        /// Deserializes the object.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public T DeserializeObject<T>(string value)
        {
            // Uses default Json.NET settings. Property names match case-insensitively, so
            // camelCase output from SerializeObject reads back.
            return JsonConvert.DeserializeObject<T>(value);
        }

        /// <summary>
        /// Serializes the object.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public string SerializeObject(object value)
        {
            // Property names are written in camelCase, e.g. "UserName" becomes "userName".
            JsonSerializerSettings settings = new()
            {
                ContractResolver = new CamelCasePropertyNamesContractResolver()
            };

            return JsonConvert.SerializeObject(value, settings);
        }

        /// <summary>
        /// Serializes the XML response.
        /// </summary>
        /// <param name="xmlResponse">The XML response.</param>
        /// <returns></returns>
        public string SerializeXmlResponse(string xmlResponse)
        {
            var document = new System.Xml.XmlDocument();
            document.LoadXml(xmlResponse);
            // Only a document element named root is converted; otherwise Item(0) is null.
            // Malformed XML throws in LoadXml.
            return JsonConvert.SerializeXmlNode(document.SelectNodes("/root")?.Item(0));
        }
    }
}
