/*
 * Refers to another setting by group and name, with a value and an IsEqual comparison flag.
 */
namespace Jalnotec.Core.ApplicationDictionary.SystemSettings
{
    public class SystemSettingDependencyDto
    {
        public string SettingGroupName { get; set; }

        public string SettingName { get; set; }

        public string Value { get; set; }

        public bool IsEqual { get; set; }
    }
}
