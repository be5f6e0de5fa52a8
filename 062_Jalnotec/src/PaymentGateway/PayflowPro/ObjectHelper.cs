/*
 * Translates between the data objects and the gateway's name/value text. Outgoing objects are
 * flattened by reflection into KEY[length]=value pairs joined by '&'. The key is the DisplayName
 * attribute if present, otherwise the property name, upper-cased. Incoming text is split on '&'
 * and '=' into a dictionary. ConvertToObject then maps that dictionary onto a new object by
 * upper-cased property name or DisplayName, converting each string with Convert.ChangeType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Jalnotec.PaymentGateway.PayflowPro.DataObjects;

namespace Jalnotec.PaymentGateway.PayflowPro
{
    public static class ObjectHelper
    {
        /// <summary>
        /// Keys must equal the upper-cased name under the dictionary's own comparer, and properties
        /// with no match keep their defaults. For example, {"RESULT":"0","PNREF":"A1"} gives a
        /// Response with Result 0 and PnRef "A1".
        /// </summary>
        public static T ConvertToObject<T>(IDictionary<string, string> source) where T : IBaseAuthorizedDotNetObject, new()
        {
            var newObject = new T();
            var properties = newObject.GetType().GetProperties();

            foreach (var propertyInfo in properties)
            {
                // search by class property name
                if (source.TryGetValue(propertyInfo.Name.ToUpperInvariant(), out var value))
                {
                    SetValue(propertyInfo, newObject, value);
                }
                else
                {
                    // search by class property DisplayName attribute
                    var displayName = propertyInfo.GetCustomAttribute<DisplayNameAttribute>(false)?.DisplayName;
                    // A whitespace-only alias is ignored, so the property stays unset.
                    if (!string.IsNullOrWhiteSpace(displayName) && source.TryGetValue(displayName.ToUpperInvariant(), out var aliasValue))
                    {
                        SetValue(propertyInfo, newObject, aliasValue);
                    }
                }
            }

            return newObject;
        }

        public static string ConvertObjectToString(IBaseAuthorizedDotNetObject source,
            BindingFlags bindingAttr = BindingFlags.DeclaredOnly | BindingFlags.Instance |
                                       BindingFlags.Public)
        {
            var properties = new Dictionary<string, string>();
            foreach (var propInfo in source.GetType().GetProperties(bindingAttr))
            {
                // use property's DisplayName attribute value if available
                var displayName = propInfo.GetCustomAttribute<DisplayNameAttribute>(false)?.DisplayName;
                if (displayName == null)
                {
                    displayName = propInfo.Name;
                }
                // Dictionary.Add throws if two properties of one object map to the same key; null
                // values are stored here and filtered out below.
                properties.Add(displayName, propInfo.GetValue(source)?.ToString());
            }

            // The bracketed length counts the value after removing any "{{{" and "}}}", while the
            // value itself is sent unchanged. For example, Amount "12.50" gives AMT[5]=12.50, and
            // "{{{abc}}}" gives a length of 3. Empty strings are kept, as KEY[0]=.
            return string.Join("&", properties.Where(o => o.Value != null).Select(x => $"{x.Key.ToUpperInvariant()}[{x.Value.Replace("{{{", string.Empty).Replace("}}}", string.Empty).Length}]={x.Value}").ToArray());
        }

        public static IDictionary<string, string> ConvertResponseToDictionary(string response)
        {
            // Empty segments from "&&" are skipped; a segment without '=' throws
            // IndexOutOfRangeException, and a repeated key throws ArgumentException.
            return response.Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(part => part.Split('='))
                .ToDictionary(split => split[0], split => split[1]);
        }

        public static string ConvertObjectsToString(params IBaseAuthorizedDotNetObject[] objects)
        {
            return string.Join("&", objects.Select(o => ConvertObjectToString(o, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public)));
        }

        private static void SetValue(PropertyInfo property, object newObject, string value)
        {
            // Uses the current culture; a string that cannot become the property type, such as
            // "abc" for the int Result, throws FormatException.
            var convertedValue = Convert.ChangeType(value, property.PropertyType);
            property.SetValue(newObject, convertedValue);
        }
    }
}
