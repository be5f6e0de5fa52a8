/*
 * Converts between typed gateway data objects and the '&'-joined name/value strings the gateway
 * exchanges. Outgoing objects are reflected into KEY[length]=value pairs. Incoming responses are
 * split into a dictionary, which ConvertToObject maps onto a new object's properties by upper-case
 * name or display name. No state is kept between calls.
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
        public static T ConvertToObject<T>(IDictionary<string, string> source) where T : IBaseAuthorizedDotNetObject, new()
        {
            T newObject = new T();
            PropertyInfo[] properties = newObject.GetType().GetProperties();

            foreach (var property in properties)
            {
                string value;
                // Keys are looked up in upper case, so a dictionary with the default comparer
                // matches only upper-case keys, and a property-name match wins over the display
                // name.
                if (source.TryGetValue(property.Name.ToUpperInvariant(), out value))
                {
                    SetValue(property, newObject, value);
                    continue;
                }

                string displayName = property.GetCustomAttribute<DisplayNameAttribute>(false)?.DisplayName;
                if (!string.IsNullOrWhiteSpace(displayName) && source.TryGetValue(displayName.ToUpperInvariant(), out value))
                {
                    SetValue(property, newObject, value);
                }
            }

            return newObject;
        }

        public static string ConvertObjectToString(IBaseAuthorizedDotNetObject source, BindingFlags bindingAttr = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)
        {
            var properties = source.GetType().GetProperties(bindingAttr)
                .ToDictionary(propInfo => propInfo.GetCustomAttribute<DisplayNameAttribute>(false)?.DisplayName ?? propInfo.Name, propInfo => propInfo.GetValue(source, null)?.ToString());

            // Null values are dropped, and the bracketed length ignores any {{{ and }}} markers,
            // so a value "{{{12.50}}}" under Amt yields AMT[5]={{{12.50}}}.
            return string.Join("&", properties.Where(o => o.Value != null).Select(x => $"{x.Key.ToUpperInvariant()}[{x.Value.Replace("{{{", string.Empty).Replace("}}}", string.Empty).Length}]={x.Value}").ToArray());
        }

        public static IDictionary<string, string> ConvertResponseToDictionary(string response)
        {
            // Each pair keeps only the text between its first and second '=', and a pair with no
            // '=' or a repeated key makes the call throw.
            return response.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries).Select(part => part.Split('=')).ToDictionary(split => split[0], split => split[1]);
        }

        public static string ConvertObjectsToString(params IBaseAuthorizedDotNetObject[] objects)
        {
            return string.Join("&", objects.Select(o => ConvertObjectToString(o, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)));
        }

        private static void SetValue(PropertyInfo property, object newObject, string value)
        {
            // Throws if the string cannot be converted to the property type, which ends the whole
            // mapping.
            var convertedValue = Convert.ChangeType(value, property.PropertyType);
            property.SetValue(newObject, convertedValue);
        }
    }
}
