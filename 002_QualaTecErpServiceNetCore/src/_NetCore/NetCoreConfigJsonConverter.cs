/*
 * Implements IConfigJsonConverter by passing each call straight to Newtonsoft.Json's JsonConvert
 * with its default settings, including conversion of an XML node into a JSON string.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using QualaTec.Erp.Service._SharedInterfaces;
using System.Xml;

namespace QualaTec.Erp.Service._NetCore
{
    public class NetCoreConfigJsonConverter : IConfigJsonConverter
    {
        public string SerializeObject(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public T DeserializeObject<T>(string value)
        {
            return JsonConvert.DeserializeObject<T>(value);
        }

        public string SerializeXmlNode(XmlNode xmlNode)
        {
            return JsonConvert.SerializeXmlNode(xmlNode);
        }
    }
}
