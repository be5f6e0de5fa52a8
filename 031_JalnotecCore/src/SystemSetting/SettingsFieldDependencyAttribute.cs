/*
 * Holds a reference to another setting: its group type, property name, a value, and an IsEqual
 * flag that defaults to true. It stores them without checks and, having no AttributeUsage, may be
 * placed on any target.
 */
using System;

namespace Jalnotec.Core.SystemSetting
{
    public class SettingsFieldDependencyAttribute : Attribute
    {
        public SettingsFieldDependencyAttribute(Type settingGroupType, string settingName, string settingValue, bool isEqual = true)
        {
            this.SettingGroupType = settingGroupType;
            this.SettingName = settingName;
            this.SettingValue = settingValue;
            this.IsEqual = isEqual;
        }

        public Type SettingGroupType { get; set; }

        public string SettingName { get; set; }

        public string SettingValue { get; set; }

        public bool IsEqual { get; set; }
    }
}
