using System;

namespace Jalnotec.Core.SystemSetting
{
    [AttributeUsage(AttributeTargets.Property)]
    public class SettingsFieldAttribute : Attribute
    {
        public string DisplayName { get; set; }

        public string Description { get; set; }

        public SystemSettingControlType ControlType { get; set; }

        public bool WebsiteSpecificOnly { get; set; }

        /// <summary>
        /// These defaults are the type's extremes, so no limit applies unless one is set.
        /// </summary>
        public int MinValue { get; set; } = int.MinValue;

        public double MinDoubleValue { get; set; } = double.MinValue;

        public int MaxValue { get; set; } = int.MaxValue;

        /// <summary>
        /// Separator for settings that hold several values in one string.
        /// </summary>
        public string ValueSeparator { get; set; } = ",";

        public bool IsEncrypted { get; set; }

        public int SortOrder { get; set; }

        /// <summary>
        /// Use to do client-side validation and server-side validation.
        /// </summary>
        public string RegexValidation { get; set; }

        /// <summary>
        /// Use to specify whether to trim input white spaces when saving the settings or not.
        /// </summary>
        public bool PreventTrimValue { get; set; }

        /// <summary>
        /// Use to specify whether this setting is global or not.
        /// </summary>
        public bool IsGlobal { get; set; } = true;

        /// <summary>
        /// Earlier and later names of this setting, used to find its values under other names.
        /// </summary>
        public string[] PreviousNames { get; set; }
        
        public string[] NewNames { get; set; }
        
        public bool AllowedWithoutPermissions { get; set; }
    }
}
