/*
 * Builds a fixed list of selectable values from an enum when the attribute is constructed, with
 * one entry for each value Enum.GetValues returns, in that order.
 */
using System;
using System.Linq;

namespace Jalnotec.Core.SystemSetting
{
    using System.Collections.Generic;
    using System.ComponentModel;

    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.ApplicationDictionary.SystemSettings;

    public class PossibleValuesForEnumAttribute : Attribute, IPossibleValuesAttribute
    {
        public IList<SystemSettingPossibleValueDto> ArrayOptions { get; set; }

        public PossibleValuesForEnumAttribute(Type enumType)
        {
            this.ArrayOptions = new List<SystemSettingPossibleValueDto>();
            foreach (Enum enumValue in Enum.GetValues(enumType))
            {
                var settingPossibleValueDto = new SystemSettingPossibleValueDto();
                // Value keeps the member name. Name is the display text: the SplitCamelCase form,
                // replaced by the DescriptionAttribute text when the member has one.
                settingPossibleValueDto.Value = enumValue.ToString();
                settingPossibleValueDto.Name = enumValue.ToString().SplitCamelCase();
                var descriptionAttribute = enumValue.GetAttribute<DescriptionAttribute>();
                if (descriptionAttribute != null)
                {
                    settingPossibleValueDto.Name = descriptionAttribute.Description;
                }

                this.ArrayOptions.Add(settingPossibleValueDto);
            }
        }

        public ICollection<SystemSettingPossibleValueDto> GetOptions()
        {
            // Returns a new list on each call, so adding or removing items does not change
            // ArrayOptions, though the entries themselves are shared.
            return this.ArrayOptions.ToList();
        }
    }
}
