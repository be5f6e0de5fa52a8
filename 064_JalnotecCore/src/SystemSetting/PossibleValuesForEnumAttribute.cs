/*
 * Builds the selectable options for an enum-typed setting when the attribute is constructed. Each
 * enum member yields a value equal to its name. Its display name comes from its Description
 * attribute or, if it has none, from its name split on camel case. GetOptions returns a new list
 * each time, but the list holds the same option objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Jalnotec.Common.Extensions;

namespace Jalnotec.Core.SystemSetting
{
    public class PossibleValuesForEnumAttribute : Attribute, IPossibleValuesAttribute
    {
        public IList<SystemSettingPossibleValueDto> ArrayOptions { get; set; }

        /// <summary>
        /// enumType must be an enum type, because Enum.GetValues throws ArgumentException
        /// otherwise.
        /// </summary>
        public PossibleValuesForEnumAttribute(Type enumType)
        {
            this.ArrayOptions = new List<SystemSettingPossibleValueDto>();

            var options = Enum.GetValues(enumType);

            foreach (Enum option in options)
            {
                var systemSettingPossibleValue = new SystemSettingPossibleValueDto
                {
                    Value = option.ToString(),
                    Name = option.ToString().SplitCamelCase()
                };

                var descriptionAttribute = option.GetAttribute<DescriptionAttribute>();

                if (descriptionAttribute != null)
                {
                    systemSettingPossibleValue.Name = descriptionAttribute.Description;
                }

                this.ArrayOptions.Add(systemSettingPossibleValue);
            }
        }

        /// <summary>
        /// The copy keeps callers from changing ArrayOptions through the returned list, but the
        /// option objects inside are shared.
        /// </summary>
        public ICollection<SystemSettingPossibleValueDto> GetOptions()
        {
            return this.ArrayOptions.ToList();
        }
    }
}
