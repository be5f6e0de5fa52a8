using System;
using System.Data;
using System.Reflection;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.WebService.SystemSettings;

namespace Jalnotec.Public.Integration.Helpers.Internal
{
    /// <summary>
    /// A collection of methods used to help with field mapping.
    /// </summary>
    public static class FieldMapHelper
    {
        /// <summary>
        /// Returns true if the value passed in represents a logically true value.
        /// </summary>
        /// <param name="value">The value to evaluate</param>
        /// <returns>True when the passed value is true</returns>
        public static bool IsTrueValue(object value)
        {
            // A null value and any value that trims to nothing become an empty string, which
            // matches none of the true tokens below.
            string sourceValue = value?.ToString()?.Trim() ?? string.Empty;
            return sourceValue.EqualsIgnoreCase("t") || sourceValue.EqualsIgnoreCase("true")
                                                     || sourceValue.EqualsIgnoreCase("yes")
                                                     || sourceValue.EqualsIgnoreCase("y")
                                                     || sourceValue.EqualsIgnoreCase("1");
        }

        /// <summary>
        /// Returns true if the value passed in represents a logically false value.
        /// </summary>
        /// <param name="value">The value to evaluate</param>
        /// <returns>True when the passed value is false</returns>
        public static bool IsFalseValue(object value)
        {
            // Unlike IsTrueValue, a null or blank input counts as false here, so a missing source
            // value maps to false.
            string sourceValue = value?.ToString()?.Trim() ?? string.Empty;
            return sourceValue.EqualsIgnoreCase("f") || sourceValue.EqualsIgnoreCase("false")
                                                     || sourceValue.EqualsIgnoreCase("no")
                                                     || sourceValue.EqualsIgnoreCase("n")
                                                     || sourceValue.EqualsIgnoreCase("0")
                                                     || sourceValue.IsBlank();
        }

        /// <summary>
        /// Sets the specified property name of the destination object
        /// </summary>
        public static void SetPropertyValueForObject(Type modelType, object destination, string propertyName, object value, TimeZoneInfo timeZone)
        {
            try
            {
                // Cleaning runs before the property lookup and before the value is converted, so
                // the type branches below see the cleaned value.
                CleanPropertyValue(modelType, propertyName, ref value);

                if (timeZone == null)
                {
                    timeZone = TimeZoneInfo.Local;
                }

                // The lookup ignores case, so a mapped column name such as "shortdescription"
                // still finds the ShortDescription property.
                PropertyInfo propertyInfo = modelType.GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (propertyInfo == null)
                {
                    throw new DataException("Unable to locate property for type " + modelType.FullName);
                }

                // sourceValue is only used for blank checks and parsing; the non-string branches
                // pass the original value to Convert.
                string sourceValue = value != null ? value.ToString() ?? string.Empty : string.Empty;

                var type = propertyInfo.PropertyType.UnderlyingSystemType;

                // A null or DBNull value for an entity-typed property clears the reference. The
                // getter is read first, before the setter is called.
                if ((value == null || value is DBNull) && typeof(EntityBase).IsAssignableFrom(type))
                {
                    propertyInfo.GetValue(destination);
                    propertyInfo.SetValue(destination, null, null);
                }
                else if (value is DBNull)
                {
                    // DBNull becomes an empty string for string properties and null for everything
                    // else. Null on a non-nullable value type makes SetValue throw, and the catch
                    // below wraps that.
                    propertyInfo.SetValue(destination, propertyInfo.PropertyType == typeof(string) ? string.Empty : null, null);
                }
                else if (type == typeof(Guid) || type == typeof(Guid?))
                {
                    // A blank value clears a Guid? property. On a plain Guid property, SetValue
                    // rejects the null and the catch wraps the error.
                    if (value == null || sourceValue.IsBlank())
                    {
                        propertyInfo.SetValue(destination, null, null);
                    }
                    else
                    {
                        // The Guid constructor throws FormatException on malformed text, and the
                        // catch below reports it with the property name.
                        var guid = new Guid(sourceValue);
                        propertyInfo.SetValue(destination, guid, null);
                    }
                }
                else if (type == typeof(string))
                {
                    // Strings are always trimmed. A null value arrives here as an empty string,
                    // not null.
                    propertyInfo.SetValue(destination, sourceValue.Trim(), null);
                }
                else if (type == typeof(decimal) || type == typeof(decimal?))
                {
                    if (value == null || sourceValue.IsBlank())
                    {
                        propertyInfo.SetValue(destination, null, null);
                    }
                    else
                    {
                        propertyInfo.SetValue(destination, Convert.ToDecimal(value), null);
                    }
                }
                else if (type == typeof(int) || type == typeof(int?))
                {
                    if (value == null || sourceValue.IsBlank())
                    {
                        propertyInfo.SetValue(destination, null, null);
                    }
                    else
                    {
                        propertyInfo.SetValue(destination, Convert.ToInt32(value), null);
                    }
                }
                else if (type == typeof(DateTime) || type == typeof(DateTime?))
                {
                    if (value == null || sourceValue.IsBlank())
                    {
                        propertyInfo.SetValue(destination, null, null);
                    }
                    else
                    {
                        DateTimeOffset parsedValue = DateTimeOffset.Parse(sourceValue);
                        // Only the date part is kept. If the parsed offset equals the local
                        // offset for that date, the value is used as written. Otherwise the text is reparsed
                        // without a zone, converted from local time to the target zone, and then
                        // truncated to the date. Because the check uses the offset in effect on that
                        // date, daylight saving time is taken into account.
                        DateTime localDate = (parsedValue.Offset == TimeZoneInfo.Local.GetUtcOffset(parsedValue.DateTime))
                                                 ? parsedValue.Date
                                                 : TimeZoneInfo.ConvertTime(DateTime.SpecifyKind(DateTime.Parse(sourceValue), DateTimeKind.Unspecified), TimeZoneInfo.Local, timeZone).Date;
                        propertyInfo.SetValue(destination, localDate, null);
                    }
                }
                else if (type == typeof(DateTimeOffset) || type == typeof(DateTimeOffset?))
                {
                    if (value == null || sourceValue.IsBlank())
                    {
                        propertyInfo.SetValue(destination, null, null);
                    }
                    else
                    {
                        // Unlike the DateTime branch, this branch treats the text as time in the
                        // target zone and converts it to local time. Any offset written in the
                        // text is dropped by the Unspecified kind.
                        var offset = (DateTimeOffset)TimeZoneInfo.ConvertTime(DateTime.SpecifyKind(DateTime.Parse(sourceValue), DateTimeKind.Unspecified), timeZone, TimeZoneInfo.Local);
                        propertyInfo.SetValue(destination, offset, null);
                    }
                }
                else if (type == typeof(bool) || (type == typeof(bool?) && value != null))
                {
                    // The true and false token lists are checked before falling back to
                    // Convert.ToBoolean. Text such as "maybe" reaches the fallback and throws
                    // FormatException.
                    if (IsTrueValue(value))
                    {
                        propertyInfo.SetValue(destination, true, null);
                    }
                    else if (IsFalseValue(value))
                    {
                        propertyInfo.SetValue(destination, false, null);
                    }
                    else
                    {
                        propertyInfo.SetValue(destination, Convert.ToBoolean(value), null);
                    }
                }
                else
                {
                    // Other property types get the raw value. A type mismatch throws, and the
                    // catch below wraps it.
                    propertyInfo.SetValue(destination, value, null);
                }
            }
            catch (Exception ex)
            {
                // Every failure, including the missing-property case, is rethrown as DataException
                // with the property name and value appended. The original stack trace and inner
                // exception are not kept.
                throw new DataException(ex.Message + Environment.NewLine +
                                       "Property Name: " + propertyName + ", Property Value: " + (value != null ? value.ToString() : null) + ".");
            }
        }

        /// <summary>
        /// Cleans the property value with any rules that apply to the property.
        /// </summary>
        /// <param name="modelType">Type of the model.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="value">The value.</param>
        private static void CleanPropertyValue(Type modelType, string propertyName, ref object value)
        {
            if (value == null || value is DBNull)
            { 
                return;
            }

            // Product ShortDescription values arrive HTML-encoded and are decoded before they are
            // assigned.
            if (modelType == typeof(Product) && propertyName.EqualsIgnoreCase("ShortDescription"))
            {
                value = System.Web.HttpUtility.HtmlDecode(value.ToString());
            }
        }
    }
}
