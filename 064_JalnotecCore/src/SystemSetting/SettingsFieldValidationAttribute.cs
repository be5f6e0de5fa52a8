/*
 * Records a comparison between the annotated field and another setting in a group: an operator
 * plus a multiplier that defaults to 1.0. It only stores these values.
 */
using System;

namespace Jalnotec.Core.SystemSetting
{
    public class SettingsFieldValidationAttribute : Attribute
    {
        public SettingsFieldValidationAttribute(Type settingGroupType, string settingName, FieldComparisonOperator comparisonOperator, double multiplier = 1.0)
        {
            this.SettingGroupType = settingGroupType;
            this.SettingName = settingName;
            this.ComparisonOperator = comparisonOperator;
            this.Multiplier = multiplier;
        }

        public Type SettingGroupType { get; set; }

        public string SettingName { get; set; }

        public FieldComparisonOperator ComparisonOperator { get; set; }

        public double Multiplier { get; set; }
    }
}
