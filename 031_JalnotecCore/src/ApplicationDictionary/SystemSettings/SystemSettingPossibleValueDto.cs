/*
 * One choice offered for a setting, as a name and value.
 */
namespace Jalnotec.Core.ApplicationDictionary.SystemSettings
{
    public class SystemSettingPossibleValueDto
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}
