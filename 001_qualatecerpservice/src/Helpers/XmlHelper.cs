/*
 * Turns objects into XML text: each object is serialized with XmlSerializer, under a root name
 * taken from SharedXmlRootAttribute when the type carries one, then reparsed. The reparse drops
 * the XML declaration, namespace declarations and namespace prefixes, and the root element's
 * attributes. ConvertObjectToXmlString can also strip literal Record tags, and AddCData later
 * wraps one element's text in a CDATA section by editing the resulting string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using QualaTec.Auth.Contract.Attributes;

namespace QualaTec.Erp.Service.Helpers
{
    public class XmlHelper
    {
        /// <summary>
        /// Concatenates each object's cleaned XML with no enclosing element, so two items give two
        /// sibling top-level elements; an empty list returns an empty string.
        /// </summary>
        public static string ConvertListfObjectsToXmlString<T>(IList<T> objs)
        {
            string result = string.Empty;
            foreach (var obj in objs)
            {
                var xmlString = SerializeClassToXml(obj);
                xmlString = RemoveXmlDeclaration(xmlString);
                result += xmlString;
            }

            return result;
        }

        public static string ConvertObjectToXmlString(object obj)
        {
            string xmlString = SerializeClassToXml(obj);
            return RemoveXmlDeclaration(xmlString, true);
        }

        /// <summary>
        /// Works on raw text: only the first exact &lt;Name&gt; start tag (with no attributes) and
        /// the first &lt;/Name&gt; after it are wrapped. The end index is shifted by the nine
        /// characters of the inserted opener, e.g. in &lt;A&gt;x&lt;/A&gt; the end tag moves from 4
        /// to 13, giving &lt;A&gt;&lt;![CDATA[x]]&gt;&lt;/A&gt;. A lambda whose body is not a
        /// member access leaves the cast null and throws.
        /// </summary>
        public static string AddCData<T>(string xmlData, Expression<Func<T>> propertyExpression)
        {
            string propertyName = (propertyExpression.Body as MemberExpression).Member.Name;
            string startEntity = "<" + propertyName + ">";
            string endEntity = "</" + propertyName + ">";

            int startEntityIndex = xmlData.IndexOf(startEntity, StringComparison.Ordinal);
            if (startEntityIndex != -1)
            {
                int endEntityIndex = xmlData.IndexOf(endEntity, startEntityIndex, StringComparison.Ordinal);
                if (endEntityIndex != -1)
                {
                    int startEntityLength = startEntity.Length;
                    xmlData = xmlData.Insert(startEntityIndex + startEntityLength, "<![CDATA[");
                    xmlData = xmlData.Insert(endEntityIndex + "<![CDATA[".Length, "]]>");
                }
            }

            return xmlData;
        }

        private static string RemoveXmlDeclaration(string xmlString, bool removeRecord = false)
        {
            var xDocument = XDocument.Parse(xmlString);

            if (xDocument.Root != null)
            {
                // Namespace declarations on the root itself are kept here; they go with the root's
                // other attributes in the XmlDocument pass below.
                xDocument.Root.Descendants().Attributes().Where(x => x.IsNamespaceDeclaration).Remove();
            }

            foreach (var element in xDocument.Descendants())
            {
                element.Name = element.Name.LocalName;
            }

            var xmlDoc = new XmlDocument();

            xmlDoc.Load(xDocument.CreateReader());

            // Only the document's top-level nodes are visited, so attributes are cleared from the
            // root element but not from its descendants.
            foreach (XmlNode node in xmlDoc)
            {
                if (node.Attributes != null)
                {
                    var attributesToRemove = new List<string>();
                    foreach (var att in node.Attributes)
                    {
                        attributesToRemove.Add(((XmlAttribute) att).Name);
                    }
                    foreach (var x in attributesToRemove)
                    {
                        node.Attributes.Remove(node.Attributes[x]);
                    }
                }
                if (node.NodeType == XmlNodeType.XmlDeclaration)
                {
                    xmlDoc.RemoveChild(node);
                }
            }

            var tempSw = new StringWriter();
            var xmlTw = new XmlTextWriter(tempSw);
            xmlDoc.WriteTo(xmlTw);
            string cleanedXml = tempSw.ToString();
            if (removeRecord)
            {
                cleanedXml = cleanedXml.Replace("<Record>", string.Empty);
                cleanedXml = cleanedXml.Replace("</Record>", string.Empty);
            }

            return cleanedXml;
        }

        private static string SerializeClassToXml(object obj)
        {
            var tempSw = new StringWriter();
            var root = (SharedXmlRootAttribute)Attribute.GetCustomAttribute(obj.GetType(), typeof(SharedXmlRootAttribute));
            var xsSubmit = new XmlSerializer(obj.GetType(), root == null ? null : new XmlRootAttribute(root.ElementName));
            var xmlTw = new XmlTextWriter(tempSw);
            xsSubmit.Serialize(xmlTw, obj);
            tempSw.Close();
            xmlTw.Close();
            return tempSw.ToString();
        }
    }
}
