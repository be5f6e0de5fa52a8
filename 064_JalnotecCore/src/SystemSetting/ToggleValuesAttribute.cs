/*
 * Display labels for a boolean setting, defaulting to "Yes" and "No".
 */
using System;

namespace Jalnotec.Core.SystemSetting
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ToggleValuesAttribute : Attribute
    {
        public string TrueLabel { get; set; } = "Yes";

        public string FalseLabel { get; set; } = "No";
    }
}
