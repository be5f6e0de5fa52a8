/*
 * Pairs a Value with another setting, named by group and setting name, and the SettingValue for
 * it.
 */
namespace Jalnotec.Admin.SystemSettings
{
    public class SystemSettingUpdateRuleDto
    {
        public string Value { get; set; }

        public string SettingGroupName { get; set; }

        public string SettingName { get; set; }

        public string SettingValue { get; set; }
    }
}
