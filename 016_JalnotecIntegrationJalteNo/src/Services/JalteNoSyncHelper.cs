using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Data.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.Integration.JalteNo.Services
{
    /// <summary>
    /// Decides which catalog property definitions are sent to JalteNo and maps each to an JalteNo
    /// field name, data type and control type.
    /// </summary>
    public static class JalteNoSyncHelper
    {
        /// <summary>
        /// A definition is synced only if it is visible or editable, is not an ICollection&lt;&gt;
        /// or Guid type, and is not one of the excluded names below.
        /// </summary>
        public static bool ShouldSyncPropertyDefinition(PropertyDefinitionDto propertyDefinition)
        {
            if (!propertyDefinition.CanView && !propertyDefinition.CanEdit)
            {
                return false;
            }

            // Don't sync collection types or GUIDs.
            if ((propertyDefinition.PropertyType.IsGenericType && propertyDefinition.PropertyType.GetGenericTypeDefinition() == typeof(ICollection<>))
                || propertyDefinition.PropertyType == typeof(Guid) || propertyDefinition.PropertyType == typeof(Guid?))
            {
                return false;
            }

            // Don't sync the following properties.
            var propertyNames = new List<string> { "Id", "CreatedBy", "CreatedOn", "ModifiedBy", "ModifiedOn", "DeactivateOn", "ErpNumber", "ShortDescription", "StyleClass", "StyleParent", "UrlSegment" };
            // Names are compared case-insensitively, so "id" or "ERPNUMBER" are excluded as well.
            if (propertyNames.Any(o => propertyDefinition.Name.EqualsIgnoreCase(o)))
            {
                return false;
            }

            return true;
        }

        public static string GetPropertyDefinitionFieldName(PropertyDefinitionDto propertyDefinition)
        {
            // ContentManager is renamed to ProductContent here, while
            // GetPropertyDefinitionControlType still matches it under its catalog name.
            if (propertyDefinition.Name.EqualsIgnoreCase("ContentManager"))
            {
                return "ProductContent";
            }

            // Property Definition names need to be converted to Pascal case to be saved to the correct fields in JalteNo.
            return propertyDefinition.Name.First().ToString().ToUpper() + propertyDefinition.Name.Substring(1);
        }

        /// <summary>
        /// Nullable and non-nullable forms map alike; int is sent as "Number" together with
        /// decimal, and every other type falls back to "String".
        /// </summary>
        public static string GetPropertyDefinitionDataType(PropertyDefinitionDto propertyDefinition)
        {
            if (propertyDefinition.PropertyType == typeof(DateTimeOffset) || propertyDefinition.PropertyType == typeof(DateTimeOffset?) ||
                propertyDefinition.PropertyType == typeof(DateTime) || propertyDefinition.PropertyType == typeof(DateTime?))
            {
                return "DateTime";
            }

            if (propertyDefinition.PropertyType == typeof(bool) || propertyDefinition.PropertyType == typeof(bool?))
            {
                return "Boolean";
            }

            if (propertyDefinition.PropertyType == typeof(decimal) || propertyDefinition.PropertyType == typeof(decimal?) ||
                propertyDefinition.PropertyType == typeof(int) || propertyDefinition.PropertyType == typeof(int?))
            {
                return "Number";
            }

            return "String";
        }

        /// <summary>
        /// Returns a comma-separated list of allowed control types. Checks run in order and the
        /// first match wins, so type checks come before the name and control checks.
        /// </summary>
        public static string GetPropertyDefinitionControlType(PropertyDefinitionDto propertyDefinition)
        {
            // Sync date/time field control types.
            if (propertyDefinition.PropertyType == typeof(DateTimeOffset) || propertyDefinition.PropertyType == typeof(DateTimeOffset?) ||
                propertyDefinition.PropertyType == typeof(DateTime) || propertyDefinition.PropertyType == typeof(DateTime?))
            {
                return "DatePicker,DateTimePicker";
            }

            if (propertyDefinition.PropertyType == typeof(bool) || propertyDefinition.PropertyType == typeof(bool?))
            {
                return "Toggle";
            }

            if (propertyDefinition.PropertyType == typeof(decimal) || propertyDefinition.PropertyType == typeof(decimal?) ||
                propertyDefinition.PropertyType == typeof(int) || propertyDefinition.PropertyType == typeof(int?))
            {
                // int properties also get the Decimal control, matching the "Number" data type.
                return "Decimal";
            }

            // Sync EntityBase types as TextField.
            if (propertyDefinition.PropertyType == typeof(EntityBase))
            {
                return "TextField";
            }

            // ContentManager field must be sync as HTML control type.
            if (propertyDefinition.Name.EqualsIgnoreCase("ContentManager"))
            {
                return "HTML,TextArea,TextField";
            }

            // A TextArea control is matched whatever its property type is, unlike the CkEditor
            // check below, which also needs a string.
            if (propertyDefinition.ControlType is Jalnotec.Admin.ControlTypes.TextAreaControl)
            {
                return "TextArea,TextField,RadioButton,Dropdown";
            }

            // Only sync strings.
            if (propertyDefinition.ControlType is Jalnotec.Admin.ControlTypes.CkEditorControl
                && propertyDefinition.PropertyType == typeof(string))
            {
                return "HTML";
            }

            // Default case; this will include text fields and other special situations which don't have to be caught up front.
            return "TextField,RadioButton,MultiSelect,Dropdown";
        }
    }
}
