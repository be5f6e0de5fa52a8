/*
 * Flat data carrier for one system setting. It holds identity and display text, type and control
 * hints, current and default values, and numeric bounds. It also holds possible and toggle values
 * and linked dependency, validation and update-rule records.
 */
using System.Collections.Generic;

namespace Jalnotec.Admin.SystemSettings
{
    public class SystemSettingDto
    {
        public string Name { get; set; }

        public string GroupName { get; set; }

        public string DisplayName { get; set; }

        public string Description { get; set; }

        public bool IsGlobal { get; set; }

        public bool WebsiteSpecificOnly { get; set; }

        public bool IsEncrypted { get; set; }

        public int SortOrder { get; set; }

        public string Type { get; set; }

        public string ControlType { get; set; }

        /// <summary>
        /// Value and DefaultValue are strings whatever the setting's Type is.
        /// </summary>
        public string Value { get; set; }

        public string DefaultValue { get; set; }

        /// <summary>
        /// MinValue and MaxValue are doubles and stay 0 when not set.
        /// </summary>
        public double MinValue { get; set; }

        public double MaxValue { get; set; }

        public string ValueSeparator { get; set; }

        /// <summary>
        /// This is the Core DTO type that the possible-values attributes return from GetOptions.
        /// </summary>
        public ICollection<Jalnotec.Core.SystemSetting.SystemSettingPossibleValueDto> PossibleValues { get; set; }

        public ICollection<string> ToggleValues { get; set; }

        /// <summary>
        /// Dependency holds a single record, while ReadOnlyDependencies holds a collection of the
        /// same type.
        /// </summary>
        public SystemSettingDependencyDto Dependency { get; set; }

        public SystemSettingValidationDto Validation { get; set; }

        public bool DisplayWebsiteSpecificValueIndicator { get; set; }

        public string PluralizedEntityName { get; set; }

        public bool IsHidden { get; set; }

        public string RegexValidation { get; set; }

        public bool PreventTrimValue { get; set; }

        public bool Restored { get; set; }

        public bool IsAppSettingValue { get; set; }

        public ICollection<SystemSettingDependencyDto> ReadOnlyDependencies { get; set; }

        public ICollection<SystemSettingUpdateRuleDto> UpdateRules { get; set; }
    }
}
