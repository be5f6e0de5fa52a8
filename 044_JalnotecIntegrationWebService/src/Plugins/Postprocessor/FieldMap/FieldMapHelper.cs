/*
 * Converts an imported value to the type of a named entity property and assigns it, and reads
 * source values from DataRow columns or quoted literals. The provider-based overload gets the
 * property's metadata and picks a conversion from the declared type. It then passes the result to
 * SetValue, which writes ordinary properties by reflection and custom properties as text through
 * SetProperty. Any failure is rethrown as a DataException that names the property and the value.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.FieldMap
{
    using System;
    using System.Data;
    using System.Linq;

    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;

    using FieldMapHelperInternal = Jalnotec.Public.Integration.Helpers.Internal.FieldMapHelper;

    public static class FieldMapHelper
    {
        public static void SetPropertyValue(Type modelType, object destination, string propertyName, object value, TimeZoneInfo timeZone)
        {
            // This overload hands the call unchanged to the internal helper.
            FieldMapHelperInternal.SetPropertyValueForObject(modelType, destination, propertyName, value, timeZone);
        }

        public static void SetPropertyValue(IEntityDefinitionProvider entityDefinitionProvider, IBusinessObject destination, string propertyName, object value, TimeZoneInfo timeZone)
        {
			try
            { 
				if(timeZone == null)
				{
					// With no time zone given, DateTimeOffset values are converted from local time
					// to local time and keep their clock time.
					timeZone = TimeZoneInfo.Local;
				}
			
				var destType = destination.GetType();
                // Entity Framework proxy types derive from the entity class, so the base type is
                // used for both the definition lookup and reflection.
                if (destType.Namespace.EqualsIgnoreCase("System.Data.Entity.DynamicProxies"))
                {
                    destType = destType.BaseType;
                }

                // First throws when the definition has no property with this name, and that
                // exception is wrapped below.
                var prop = entityDefinitionProvider.GetByName(destType.GetObjectType()).Properties.First(o => o.Name.EqualsIgnoreCase(propertyName));

                if (value is DBNull)
                {
                    // DBNull clears the property: strings become empty, and every other type is
                    // set to null.
                    SetValue(destination, destType, propertyName, prop.PropertyType == typeof(string) ? string.Empty : null, prop.IsCustomProperty);
                }
                else if (prop.PropertyType.UnderlyingSystemType == typeof(Guid) || prop.PropertyType.UnderlyingSystemType == typeof(Guid?))
                {
                    // Null and blank text set a null value instead of failing to parse. The same
                    // rule applies to the decimal, int, DateTime and DateTimeOffset branches.
                    if (value == null || value.ToString().IsBlank())
                    {
                        SetValue(destination, destType, propertyName, null, prop.IsCustomProperty);
                    }
                    else
                    {
                        var guid = new Guid(value.ToString());
                        SetValue(destination, destType, propertyName, guid, prop.IsCustomProperty);
                    }
                }
                else if (prop.PropertyType.UnderlyingSystemType == typeof(string))
                {
                    SetValue(destination, destType, propertyName, value.ToString(), prop.IsCustomProperty);
                }
                else if (prop.PropertyType.UnderlyingSystemType == typeof(decimal) || prop.PropertyType.UnderlyingSystemType == typeof(decimal?))
                {
                    if (value == null || value.ToString().IsBlank())
                    {
                        SetValue(destination, destType, propertyName, null, prop.IsCustomProperty);
                    }
                    else
                    {
                        // Convert.ToDecimal parses strings with the current culture, so "12.50"
                        // gives 12.50m under a culture that uses "." as the decimal separator.
                        SetValue(destination, destType, propertyName, Convert.ToDecimal(value), prop.IsCustomProperty);
                    }
                }
                else if (prop.PropertyType.UnderlyingSystemType == typeof(int) || prop.PropertyType.UnderlyingSystemType == typeof(int?))
                {
                    if (value == null || value.ToString().IsBlank())
                    {
                        SetValue(destination, destType, propertyName, null, prop.IsCustomProperty);
                    }
                    else
                    {
                        // Convert.ToInt32 rejects the string "3.5" with a FormatException. A
                        // double 3.5, however, is rounded to the even value 4.
                        SetValue(destination, destType, propertyName, Convert.ToInt32(value), prop.IsCustomProperty);
                    }
                }
                else if (prop.PropertyType.UnderlyingSystemType == typeof(DateTime) || prop.PropertyType.UnderlyingSystemType == typeof(DateTime?))
                {
                    if (value == null || value.ToString().IsBlank())
                    {
                        SetValue(destination, destType, propertyName, null, prop.IsCustomProperty);
                    }
                    else
                    {
                        // Unlike the DateTimeOffset branch, no time zone conversion is applied
                        // here.
                        var date = Convert.ToDateTime(value);

                        if (prop.IsCustomProperty)
                        {
                            // Custom properties receive the round-trip "o" text form, because they
                            // store only strings.
                            SetValue(destination, destType, propertyName, date.ToString("o"), prop.IsCustomProperty);
                        }
                        else
                        {
                            SetValue(destination, destType, propertyName, date, prop.IsCustomProperty);
                        }
                    }
                }
                else if (prop.PropertyType.UnderlyingSystemType == typeof(DateTimeOffset) || prop.PropertyType.UnderlyingSystemType == typeof(DateTimeOffset?))
                {
                    if (value == null || value.ToString().IsBlank())
                    {
                        SetValue(destination, destType, propertyName, null, prop.IsCustomProperty);
                    }
                    else
                    {
						// The parsed clock time is treated as being in timeZone and converted to
						// local time. For example, 10:00 in a UTC+2 zone becomes 08:00 on a server
						// whose local zone is UTC, and the cast attaches that local offset.
						var dateZ = (DateTimeOffset)TimeZoneInfo.ConvertTime(DateTime.Parse(value.ToString()), timeZone, TimeZoneInfo.Local);

                        if (prop.IsCustomProperty)
                        {
                            SetValue(destination, destType, propertyName, dateZ.ToString("o"), prop.IsCustomProperty);
                        }
                        else
                        {
                            SetValue(destination, destType, propertyName, dateZ, prop.IsCustomProperty);
                        }
                    }
                }
                else if (prop.PropertyType.UnderlyingSystemType == typeof(bool) || prop.PropertyType.UnderlyingSystemType == typeof(bool?))
                {
                    // Values recognised by the internal true and false checks are handled first.
                    // Anything else goes to Convert.ToBoolean, which accepts "True" and "False" in
                    // any case and treats a nonzero number as true.
                    if(FieldMapHelperInternal.IsTrueValue(value))
                    {
                        SetValue(destination, destType, propertyName, true, prop.IsCustomProperty);
                    }
                    else if (FieldMapHelperInternal.IsFalseValue(value))
                    {
                        SetValue(destination, destType, propertyName, false, prop.IsCustomProperty);
                    }
                    else
                    {
                        SetValue(destination, destType, propertyName, Convert.ToBoolean(value), prop.IsCustomProperty);
                    }
                }
                else
                {
                    // Other types are assigned as they are, so a value whose type does not match
                    // the property fails during the reflection assignment.
                    SetValue(destination, destType, propertyName, value, prop.IsCustomProperty);
                }
            }
            catch (Exception ex)
            {
                // Only the original exception's message is kept, with the property name and value
                // appended to it.
                throw new DataException(ex.Message + Environment.NewLine + "Property Name: " + propertyName + ", Property Value: " + value + ".");
            }
        }

        private static void SetValue(IBusinessObject destination, Type destType, string propertyName, object value, bool isCustomProperty)
        {
            if (isCustomProperty)
            {
                // Custom properties are stored as text, so a null value clears them with an empty
                // string.
                destination.SetProperty(propertyName, value == null ? string.Empty : value.ToString());
            }
            else
            {
                // The lookup ignores case, matching the case-insensitive definition lookup above.
                var prop = destType.GetProperty(propertyName, System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
                prop.SetValue(destination, value, null);
            }
        }

        /// <summary>
        /// A blank or "default" column name gives an empty string when returnEmptyIfNoColumn is
        /// true. A name wrapped in double quotes is returned as a literal with every quote
        /// stripped, so "\"ABC\"" gives "ABC". Any other name must exist as a column.
        /// </summary>
        public static string GetValueFromRow(DataRow row, string fromColumn, string description, bool returnEmptyIfNoColumn = true)
        {
            if (returnEmptyIfNoColumn)
            {
                if (fromColumn.IsBlank()
                    || fromColumn.EqualsIgnoreCase("default"))
                {
                    return string.Empty;
                }
            }

            if (fromColumn.StartsWith("\"")
                && fromColumn.EndsWith("\""))
            {
                return fromColumn.Replace("\"", string.Empty);
            }

            if (!row.Table.Columns.Contains(fromColumn))
            {
                throw new InvalidOperationException("The DataRow does not contain a column named " + fromColumn + ". The FromProperty indicates that this column will contain the " + description + ".");
            }

            // A DBNull cell converts to an empty string.
            return row[fromColumn].ToString();
        }
    }
}
