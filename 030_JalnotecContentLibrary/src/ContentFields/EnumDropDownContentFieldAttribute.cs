/*
 * Drop-down attribute whose options come from the members of an enum type, each labelled by its
 * Display attribute name or by its split member name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Jalnotec.Common;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.ContentLibrary.ContentFields
{
    [AttributeUsage(AttributeTargets.Property)]
    public class EnumDropDownContentFieldAttribute : DropDownContentFieldAttribute
    {
        /// <summary>
        /// Throws InvalidOperationException for a non-enum type, so misuse fails as soon as the
        /// attribute is constructed.
        /// </summary>
        public EnumDropDownContentFieldAttribute(Type enumType)
        {
            if (!enumType.IsEnum)
            {
                throw new InvalidOperationException($"You cannot use the {nameof(EnumDropDownContentFieldAttribute)} with the type {enumType} because it is not an Enum");
            }

            // Options follow the order Enum.GetValues returns, which is sorted by underlying value
            // rather than by declaration.
            this.Options = Enum.GetValues(enumType)
                              .Cast<Enum>()
                              .Select(o =>
                              {
                                  var enumKey = o.ToString();
                                  // Finds the enum member by name to read DisplayAttribute.Name;
                                  // the result is null when the attribute or its Name is absent.
                                  var enumName = enumType.GetMember(enumKey).First().GetCustomAttribute<System.ComponentModel.DataAnnotations.DisplayAttribute>()?.Name;

                                  // The key stays the enum member name; only the label falls back
                                  // to SplitCamelCase of that name when no Display name exists.
                                  return new KeyValuePair<string, string>(enumKey, enumName ?? enumKey.SplitCamelCase());
                              }).ToArray();
        }

        /// <summary>
        /// Reported as the plain drop-down type, so wherever GenericType is used this is treated as
        /// a DropDownContentFieldAttribute.
        /// </summary>
        public override Type GenericType
        {
            get
            {
                return typeof(DropDownContentFieldAttribute);
            }
        }
    }
}
