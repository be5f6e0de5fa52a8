/*
 * Describes one system setting for editing: name and group, display text, global and encrypted
 * flags, sort order, type and control names as strings, current and default values as strings,
 * integer bounds, a value separator, possible and toggle values, and an optional dependency on
 * another setting.
 */
namespace Jalnotec.Core.ApplicationDictionary.SystemSettings
{
    using System.Collections.Generic;

    public class SystemSettingDto
    {
        public string Name { get; set; }

        public string GroupName { get; set; }

        public string DisplayName { get; set; }

        public string Description { get; set; }

        public bool IsGlobal { get; set; }

        public bool IsEncrypted { get; set; }

        public int SortOrder { get; set; }

        public string Type { get; set; }

        public string ControlType { get; set; }

        public string Value { get; set; }

        public string DefaultValue { get; set; }

        public int MinValue { get; set; }

        public int MaxValue { get; set; }

        public string ValueSeparator { get; set; }

        public ICollection<SystemSettingPossibleValueDto> PossibleValues { get; set; }

        public ICollection<string> ToggleValues { get; set; }

        /// <summary>
        /// Dependency points to another setting through SystemSettingDependencyDto.
        /// </summary>
        public SystemSettingDependencyDto Dependency { get; set; }

        public bool DisplayWebsiteSpecificValueIndicator { get; set; }
    }
}
