/*
 * Repeatable property attribute that names another setting by its group type and setting name,
 * together with a value and an equality flag that defaults to true; it only stores these.
 */
using System;

namespace Jalnotec.Core.SystemSetting
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class ReadOnlyIfOtherSettingValueAttribute : Attribute
    {
        public ReadOnlyIfOtherSettingValueAttribute(Type settingGroupType, string settingName, string settingValue, bool isEqual = true)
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
