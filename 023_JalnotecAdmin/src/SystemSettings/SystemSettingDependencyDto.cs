/*
 * Data carrier naming another setting by group and setting name, with a value and an IsEqual flag.
 */
namespace Jalnotec.Admin.SystemSettings
{
    public class SystemSettingDependencyDto
    {
        public string SettingGroupName { get; set; }

        public string SettingName { get; set; }

        public string Value { get; set; }

        public bool IsEqual { get; set; }
    }
}
