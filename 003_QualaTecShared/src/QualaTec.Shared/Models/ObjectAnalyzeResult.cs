using System;
using System.Collections.Generic;

namespace QualaTec.Shared.Models
{
    public class ObjectAnalyzeResult
    {
        public ObjectAnalyzeResult()
        {
            // Created here so AnalyzeObject can add items without a null check.
            AttributeItems = new List<ObjectAttributeItem>();
        }

        /// <summary>
        /// Gets or sets the attributes.
        /// </summary>
        /// <value>
        /// The attributes.
        /// </value>
        public List<ObjectAttributeItem> AttributeItems { get; set; }
    }

    /// <summary>
    /// One entry per attribute found. For a class attribute, IsClassAttribute is true and
    /// PropertyName stays null. For a property attribute, Type is the type that declares the
    /// property.
    /// </summary>
    public class ObjectAttributeItem
    {
        /// <summary>
        /// Gets or sets the attribute.
        /// </summary>
        /// <value>
        /// The attribute.
        /// </value>
        public Attribute Attribute { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public Type Type { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is class attribute.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is class attribute; otherwise, <c>false</c>.
        /// </value>
        public bool IsClassAttribute { get; set; }

        /// <summary>
        /// Gets or sets the name of the property.
        /// </summary>
        /// <value>
        /// The name of the property.
        /// </value>
        public string PropertyName { get; set; }
    }
}
