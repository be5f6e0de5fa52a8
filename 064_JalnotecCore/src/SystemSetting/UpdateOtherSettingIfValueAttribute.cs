/*
 * Records that when the annotated setting takes Value, another setting, identified by group name
 * and setting name, should receive SettingValue. Several may be stacked on one property.
 */
using System;

namespace Jalnotec.Core.SystemSetting
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class UpdateOtherSettingIfValueAttribute : Attribute
    {
	    public UpdateOtherSettingIfValueAttribute(string value, string settingGroupName, string settingName, string settingValue)
        {
            this.Value = value;
            this.SettingGroupName = settingGroupName;
            this.SettingName = settingName;
            this.SettingValue = settingValue;
        }

        /// <summary>
        /// Uses the class name as written, so typeof(PerformanceSettings) gives
        /// "PerformanceSettings", not the stripped "Performance". A null type throws.
        /// </summary>
        public UpdateOtherSettingIfValueAttribute(string value, Type settingGroupType, string settingName, string settingValue)
            : this(value, settingGroupType.Name, settingName, settingValue)
        {
        }

        public string Value { get; set; }

        public string SettingGroupName { get; set; }

        public string SettingName { get; set; }

        public string SettingValue { get; set; }
    }
}
