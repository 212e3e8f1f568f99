/*
 * Serializes objects with XmlSerializer and reduces the output to bare elements, stripping the XML
 * declaration, namespace declarations and prefixes, and the attributes on the top-level element. A
 * list produces one such fragment per item, joined together, while a single object also loses its
 * Record tags. AddCData is a separate text step that wraps one element's content in a CDATA
 * section after serialization.
 */
using System;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Linq;

namespace QualaTec.Erp.Service.Helpers
{
    public class XmlHelper
    {
        /// <summary>
        /// Each item is serialized on its own, so the result is concatenated fragments with no
        /// common root. An empty list gives an empty string.
        /// </summary>
        public static string ConvertListfObjectsToXmlString<T>(IList<T> objs)
        {
            var xml = string.Empty;
            foreach (var obj in objs)
            {
                var xmlString = SerializeClassToXml(obj);
                xmlString = RemoveXmlDeclaration(xmlString);
                xml += xmlString;
            }

            return xml;
        }

        public static string ConvertObjectToXmlString(object obj)
        {
            var xmlString = SerializeClassToXml(obj);
            return RemoveXmlDeclaration(xmlString, true);
        }

        /// <summary>
        /// Used with charachters not accepted in xml.
        /// </summary>
        public static string AddCData<T>(string xmlData, Expression<Func<T>> propertyExpression)
        {
            // The expression must be a member access such as () => x.Name. Only the member name is
            // used, as the tag to search for.
            var propertyName = (propertyExpression.Body as MemberExpression).Member.Name;
            string startCData = "<" + propertyName + ">";
            string endCData = "</" + propertyName + ">";
            // Only the first occurrence is wrapped. A start tag that carries attributes does not
            // match the exact "<Name>" text.
            int dataStartIdx = xmlData.IndexOf(startCData, StringComparison.Ordinal);
            if (dataStartIdx != -1)
            {
                int dataEndIdx = xmlData.IndexOf(endCData, dataStartIdx, StringComparison.Ordinal);
                if (dataEndIdx != -1)
                {
                    int startCDataLength = startCData.Length;
                    xmlData = xmlData.Insert(dataStartIdx + startCDataLength, "<![CDATA[");
                    // dataEndIdx was found before the first insert, so adding the nine-character
                    // "<![CDATA[" length moves it back onto the closing tag: in "<A>x</A>" the end
                    // tag shifts from index 4 to 13.
                    xmlData = xmlData.Insert(dataEndIdx + "<![CDATA[".Length, "]]>");
                }
            }

            return xmlData;
        }

        private static string RemoveXmlDeclaration(string xmlString, bool removeRecord = false)
        {
            var xmlFile = XDocument.Parse(xmlString);
            // Descendants excludes the root, so the root's own xmlns attributes survive this step
            // and are dropped by the attribute loop below.
            if (xmlFile.Root != null) 
                xmlFile.Root.Descendants().Attributes().Where(x => x.IsNamespaceDeclaration).Remove();
            foreach (var elem in xmlFile.Descendants()) 
                elem.Name = elem.Name.LocalName;

            var doc = new XmlDocument();
            doc.Load(xmlFile.CreateReader());

            // The top-level nodes here are the declaration and the root element. Attribute names
            // are gathered first because the attribute collection cannot be changed while it is
            // being enumerated.
            foreach (XmlNode x in doc)
            {
                if (x.Attributes != null)
                {
                    var attributestoremove = new List<string>();
                    foreach (var attribute in x.Attributes)
                    {
                        attributestoremove.Add(((XmlAttribute) attribute).Name);
                    }

                    foreach (var attributeName in attributestoremove)
                    {
                        x.Attributes.Remove(x.Attributes[attributeName]);
                    }
                }

                if (x.NodeType == XmlNodeType.XmlDeclaration)
                {
                    doc.RemoveChild(x);
                }
            }

            var stringWriter = new StringWriter();
            var xmlTextWriter = new XmlTextWriter(stringWriter);
            doc.WriteTo(xmlTextWriter);

            var cleanedXml = stringWriter.ToString();

            if (removeRecord)
            {
                cleanedXml = cleanedXml.Replace("<Record>", string.Empty);
                cleanedXml = cleanedXml.Replace("</Record>", string.Empty);
            }

            return cleanedXml;
        }

        private static string SerializeClassToXml(object obj)
        {
            var stringWriter = new StringWriter();
            var serializer = new XmlSerializer(obj.GetType());
            var xmlTextWriter = new XmlTextWriter(stringWriter);
            serializer.Serialize(xmlTextWriter, obj);
            stringWriter.Close();
            xmlTextWriter.Close();
            return stringWriter.ToString();
        }
    }
}
