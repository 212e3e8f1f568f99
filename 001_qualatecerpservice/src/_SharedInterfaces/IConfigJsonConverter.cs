/*
 * Abstracts turning objects into strings and back into a type T, and an XML node into a string.
 */
using System.Xml;

namespace QualaTec.Erp.Service._SharedInterfaces
{
    public interface IConfigJsonConverter
    {
        string SerializeObject(object value);
        T DeserializeObject<T>(string value);
        string SerializeXmlNode(XmlNode xmlNode);
    }
}
