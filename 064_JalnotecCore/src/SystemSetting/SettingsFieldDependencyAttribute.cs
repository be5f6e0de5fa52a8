using System;

namespace Jalnotec.Core.SystemSetting
{
    /// <summary>
    /// Can be repeated, so one field can depend on several other settings.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class SettingsFieldDependencyAttribute : Attribute
    {
        /// <summary>
        /// Links this field to another setting in a group. With isEqual true, the dependency holds
        /// when that setting equals settingValue; with false, when it differs. isEnabled tells
        /// whether the field is enabled or disabled while the dependency holds.
        /// </summary>
        public SettingsFieldDependencyAttribute(Type settingGroupType, string settingName, string settingValue, bool isEqual = true, bool isEnabled = true)
        {
            this.SettingGroupType = settingGroupType;
            this.SettingName = settingName;
            this.SettingValue = settingValue;
            this.IsEqual = isEqual;
            this.IsEnabled = isEnabled;
        }

        public Type SettingGroupType { get; set; }

        public string SettingName { get; set; }

        /// <summary>
        /// Compared as text, so boolean settings use "true" or "false".
        /// </summary>
        public string SettingValue { get; set; }

        public bool IsEqual { get; set; }

        public bool IsEnabled { get; set; }
    }
}
