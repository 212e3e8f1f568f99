using QualaTec.Auth.Contract.Attributes;
using QualaTec.Auth.Contract.SharedInterfaces;
using QualaTec.Shared.Code;
using QualaTec.Shared.Models;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace QualaTec.Shared.SharedImplementations
{
    /// <summary>
    /// SharedXmlHelper implementation.
    /// </summary>
    /// <seealso cref="QualaTec.Auth.Contract.SharedInterfaces.ISharedXmlHelper" />
    public class SharedXmlHelper : ISharedXmlHelper
    {
        // A serializer built with overrides is not cached by the framework, so each one is kept per type and overrides.
        private static readonly ConcurrentDictionary<string, XmlSerializer> Serializers = new();

        /// <summary>
        /// Converts the listf objects to XML string.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="objs">The objs.</param>
        /// <returns></returns>
        public string ConvertListfObjectsToXmlString<T>(IList<T> objs)
        {
            var xmlString = string.Empty;
            // Items are concatenated with no wrapping element, so two items give
            // "<A>..</A><A>..</A>". The runtime type of each item is serialized, not T.
            foreach (var obj in objs)
            {
                string objXml = this.SerializeClassToXml<T>(obj);
                objXml = RemoveXmlDeclaration(objXml);
                xmlString += objXml;
            }

            return xmlString;
        }

        /// <summary>
        /// Converts the object to XML string.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj">The object.</param>
        /// <param name="removeRootRecord">Remove the root record</param>
        /// <param name="removeRecord">Includes the removal of the root and record end tags</param>
        /// <returns></returns>
        public string ConvertObjectToXmlString<T>(object obj, bool removeRootRecord = true, bool removeRecord = true)
        {
            // If removeRecord is true, it takes precedence over removeRootRecord.
            string objXml = this.SerializeClassToXml<T>(obj);
            objXml = RemoveXmlDeclaration(objXml, removeRootRecord, removeRecord);
            return objXml;
        }

        /// <summary>
        /// Adds a CDATA tag to serialized property then return xml.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="xmlData">The XML data.</param>
        /// <param name="propertyExpression">The property expression.</param>
        /// <returns></returns>
        public string AddCData<T>(string xmlData, Expression<Func<T>> propertyExpression)
        {
            // The body must be a member access such as () => model.Notes. Any other body makes the
            // cast null and throws here.
            string propName = (propertyExpression.Body as MemberExpression).Member.Name;

            var startTag = "<" + propName + ">";
            var endTag = "</" + propName + ">";

            // Only the first exact "<Name>" tag is wrapped. A tag carrying attributes, or a
            // self-closing tag, is not matched.
            int startIndex = xmlData.IndexOf(startTag, StringComparison.Ordinal);
            if (startIndex != -1)
            {
                int endIndex = xmlData.IndexOf(endTag, startIndex, StringComparison.Ordinal);
                if (endIndex != -1)
                {
                    int startTagLength = startTag.Length;

                    // Add CDATA
                    xmlData = xmlData.Insert(startIndex + startTagLength, "<![CDATA[");
                    // endIndex was found before the first insert, so it moves by the 9 characters
                    // of "<![CDATA[". For "<N>x</N>", the end tag moves from 4 to 13.
                    xmlData = xmlData.Insert(endIndex + "<![CDATA[".Length, "]]>");
                }
            }

            return xmlData;
        }

        /// <summary>
        /// Removes the XML declaration and xsi attributes.
        /// </summary>
        /// <param name="xmlString">The XML string.</param>
        /// <param name="removeRootRecord">Remove the root record</param>
        /// <param name="removeRecord">Includes the removal of the root and record end tags</param>
        /// <returns></returns>
        private static string RemoveXmlDeclaration(string xmlString, bool removeRootRecord = false, bool removeRecord = false)
        {
            // Input that is not well-formed XML throws here.
            XDocument doc = XDocument.Parse(xmlString);

            // Namespace declarations are stripped from descendants here. The root's attributes are
            // all removed in the loop below.
            doc.Root?.Descendants().Attributes().Where(x => x.IsNamespaceDeclaration).Remove();
            // Remove namespace references from element names
            foreach (XElement element in doc.Descendants())
            {
                element.Name = element.Name.LocalName;
            }

            // Convert the XDocument to an XmlDocument
            var xmlDocument = new XmlDocument();
            xmlDocument.Load(doc.CreateReader());

            // Only top-level nodes are visited. The root element loses every attribute, not only
            // namespace declarations.
            foreach (XmlNode item in xmlDocument)
            {
                if (item.Attributes is not null)
                {
                    // Names are collected first so the attribute collection is not changed while
                    // it is being enumerated.
                    List<string> nodesToRemove = new();
                    foreach (XmlAttribute attr in item.Attributes)
                    {
                        nodesToRemove.Add(attr.Name);
                    }

                    foreach (var nodeToRemove in nodesToRemove)
                    {
                        item.Attributes.Remove(item.Attributes[nodeToRemove]);
                    }
                }

                if (item.NodeType == XmlNodeType.XmlDeclaration)
                {
                    xmlDocument.RemoveChild(item);
                }
            }

            var stringWriter = new StringWriter();
            var xmlTextWriter = new XmlTextWriter(stringWriter);

            xmlDocument.WriteTo(xmlTextWriter);

            string slimXml = stringWriter.ToString();
            if (removeRecord)
            {
                // Every "<Record>" and "</Record>" is removed, nested ones included. "<Record />"
                // and tags with attributes are left.
                slimXml = slimXml.Replace("<Record>", string.Empty);
                slimXml = slimXml.Replace("</Record>", string.Empty);
            }
            else if (removeRootRecord)
            {
                // Strips only when the whole string starts or ends with the exact tag, e.g.
                // "<Record><A/></Record>" becomes "<A/>".
                slimXml = slimXml.StartsWith("<Record>") ? slimXml.Substring("<Record>".Length) : slimXml;
                slimXml = slimXml.EndsWith("</Record>") ? slimXml.Substring(0, slimXml.Length - "</Record>".Length) : slimXml;
            }

            return slimXml;
        }

        /// <summary>
        /// Serializes the class to XML.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj">The object.</param>
        /// <returns></returns>
        public string SerializeClassToXml<T>(object obj)
        {

            var objectAnalyzeResult = QualaTec.Shared.Code.ObjectHelper.AnalyzeObject(obj);
            var stringWriter = new StringWriter();
            // AnalyzeObject skips null lists, so the same type can yield different overrides. The
            // key therefore adds each attribute's owner type and property name, e.g. "Order,
            // Asm|Order, Asm.Id".
            var serializerKey = obj.GetType().AssemblyQualifiedName + string.Concat(objectAnalyzeResult.AttributeItems.Select(item => "|" + item.Type.AssemblyQualifiedName + "." + item.PropertyName));
            // Under concurrency the factory may run more than once, but only one serializer is
            // kept per key.
            var serializer = Serializers.GetOrAdd(serializerKey, _ => new XmlSerializer(obj.GetType(), CreateXmlAttributeOverridesFromObjectAnalyzeResult(objectAnalyzeResult)));
            var xmlWriter = new XmlTextWriter(stringWriter);
            serializer.Serialize(xmlWriter, obj);

            stringWriter.Close();

            xmlWriter.Close();

            // StringWriter keeps its buffer after Close, so ToString still returns the text.
            return stringWriter.ToString();
        }

        /// <summary>
        /// Creates the XML attribute overrides from object analyze result.
        /// </summary>
        /// <param name="objectAnalyzeResult">The object analyze result.</param>
        /// <returns></returns>
        private XmlAttributeOverrides CreateXmlAttributeOverridesFromObjectAnalyzeResult(ObjectAnalyzeResult objectAnalyzeResult)
        {
            XmlAttributeOverrides overrides = new();

            foreach (var objectTypeItem in objectAnalyzeResult.AttributeItems)
            {
                var attrType = objectTypeItem.Attribute.GetType();
                if (attrType == typeof(SharedXmlRootAttribute))
                {
                    var attr = (SharedXmlRootAttribute)objectTypeItem.Attribute;
                    XmlAttributes xmlRootAttr = new()
                    {
                        XmlIgnore = true
                    };
                    // The root element name becomes the ElementName of SharedXmlRootAttribute.
                    XmlRootAttribute rootAttr = new(attr.ElementName);
                    xmlRootAttr.XmlRoot = rootAttr;
                    overrides.Add(objectTypeItem.Type, xmlRootAttr);
                }

                // The two attribute types differ, so at most one branch applies. All other
                // attributes are ignored.
                if (attrType == typeof(SharedXmlElementAttribute))
                {
                    var attr = (SharedXmlElementAttribute)objectTypeItem.Attribute;
                    XmlAttributes xmlElementAttr = new();
                    XmlElementAttribute elementAttr = new(attr.ElementName);
                    xmlElementAttr.XmlElements.Add(elementAttr);
                    // Renames the property's element for that analyzed type only.
                    overrides.Add(objectTypeItem.Type, objectTypeItem.PropertyName, xmlElementAttr);
                }
            }

            return overrides;
        }
    }
}
