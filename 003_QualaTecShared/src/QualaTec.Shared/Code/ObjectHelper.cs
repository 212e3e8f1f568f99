/*
 * Collects, by reflection, every custom attribute on an object's runtime type and on its instance
 * properties into one flat list, and descends into the element types of list-like properties.
 * AnalyzeObject calls itself for each qualifying element type and passes the same result along, so
 * items from all levels end up in one AttributeItems list. Nested levels are analyzed from a
 * freshly constructed default instance of the element type, not from the actual list contents.
 */
using QualaTec.Shared.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace QualaTec.Shared.Code
{
    public class ObjectHelper
    {
        /// <summary>
        /// Analyzes the object.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="objectAnalyzeResult">The object analyze result.</param>
        /// <returns></returns>
        public static ObjectAnalyzeResult AnalyzeObject(object obj, ObjectAnalyzeResult objectAnalyzeResult = null)
        {
            // The runtime type is used, so a derived object's attributes are found even when it is
            // passed as a base type.
            var type = obj.GetType();

            if (objectAnalyzeResult == null)
            {
                objectAnalyzeResult = new ObjectAnalyzeResult();
            }

            foreach (var attribute in type.GetCustomAttributes<Attribute>())
            {
                var objectAnalyzeItem = new ObjectAttributeItem()
                {
                    Attribute = attribute,
                    Type = type,
                    IsClassAttribute = true
                };
                // Class-level items leave PropertyName null, which tells them apart from property
                // items.
                objectAnalyzeResult.AttributeItems.Add(objectAnalyzeItem);
            }

            // Static properties are skipped; non-public instance properties are included.
            var properties = type.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (var property in properties)
            {

                var attributes = property.GetCustomAttributes(typeof(Attribute), true).Cast<Attribute>();
                foreach (var attr in attributes)
                {
                    var objectAnalyzeItem = new ObjectAttributeItem()
                    {
                        Attribute = attr,
                        Type = type,
                        PropertyName = property.Name,
                    };
                    // Type here is the analyzed class, not the property type, so type plus
                    // property name identifies the member.
                    objectAnalyzeResult.AttributeItems.Add(objectAnalyzeItem);

                }

                // Check if the property is a complex type
                if (property.CanWrite && !property.PropertyType.IsValueType && !property.PropertyType.IsEnum && !property.PropertyType.Equals(typeof(string)))
                {
                    // Recursion needs a non-null current value even though that value itself is
                    // never inspected.
                    if (property.GetValue(obj, null) != null)
                    {
                        var propertyType = property.PropertyType;
                        if (propertyType.IsGenericType)
                        {
                            var genericType = propertyType.GetGenericTypeDefinition();
                            // Only these three generic definitions count; arrays, dictionaries and
                            // other collections are not descended into, e.g. List<Order> recurses
                            // into Order but Dictionary<string, Order> does not.
                            var isList = genericType == typeof(List<>) || genericType == typeof(IList<>) || genericType == typeof(IEnumerable<>);

                            if (isList)
                            {
                                Type[] types = propertyType.GetGenericArguments();
                                if (types.Length > 0)
                                {
                                    Type propTypeToCompare = types.Single();
                                    // Skipping the current type stops a class that lists itself
                                    // from recursing forever.
                                    if (propTypeToCompare != typeof(string) &&
                                        propTypeToCompare != typeof(bool) &&
                                        propTypeToCompare != typeof(int) &&
                                        propTypeToCompare != typeof(decimal) &&
                                        propTypeToCompare != typeof(double) &&
                                        propTypeToCompare != type &&
                                        !propTypeToCompare.IsAbstract &&
                                        (propTypeToCompare.IsValueType || propTypeToCompare.GetConstructor(Type.EmptyTypes) != null)
                                    )
                                    {
                                        // The new instance holds default values, so its own list
                                        // properties are usually null and are not descended into
                                        // unless its constructor fills them.
                                        AnalyzeObject(Activator.CreateInstance(propTypeToCompare), objectAnalyzeResult);
                                    }
                                }
                            }
                        }

                    }
                }
            }

            return objectAnalyzeResult;
        }
    }
}
