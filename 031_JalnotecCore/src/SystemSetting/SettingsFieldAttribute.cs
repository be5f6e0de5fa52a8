/*
 * Describes how a settings-group property is shown and stored, and BaseSettingsGroup reads
 * IsEncrypted to add the '_enc' key suffix. By default a field is global, bounded only by
 * int.MinValue and int.MaxValue, and uses a comma as its separator.
 */
using System;
using Jalnotec.Common.Extensions;

namespace Jalnotec.Core.SystemSetting
{
    [AttributeUsage(AttributeTargets.Property)]
    public class SettingsFieldAttribute : Attribute
    {
        public string DisplayName { get; set; }

        public string Description { get; set; }

        public SystemSettingControlType ControlType { get; set; }
        
        public bool IsGlobal { get; set; } = true;

        public bool IsEncrypted { get; set; }

        public int SortOrder { get; set; }

        public int MinValue { get; set;  } = int.MinValue;

        public int MaxValue { get; set; } = int.MaxValue;

        public string ValueSeparator { get; set; } = ",";
    }
}
