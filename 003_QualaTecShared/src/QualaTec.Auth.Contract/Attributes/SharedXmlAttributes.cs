/*
 * Two attributes each keep the XML element name given to their constructor in a read-only
 * property; the root attribute may only be placed on classes and the element attribute only on
 * properties.
 */
using System;

namespace QualaTec.Auth.Contract.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class SharedXmlRootAttribute : Attribute
    {
        public SharedXmlRootAttribute(string elementName)
        {
            ElementName = elementName;
        }

        public string ElementName { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class SharedXmlElementAttribute : Attribute
    {
        public SharedXmlElementAttribute(string elementName)
        {
            ElementName = elementName;
        }

        public string ElementName { get; }
    }
}
