/*
 * Attribute metadata marking a class as a settings group, with display text, ordering and an
 * optional test button.
 */
using System;

namespace Jalnotec.Core.SystemSetting.Groups
{
    /// <summary>
    /// Only classes may carry it, and each class at most once.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class SettingsGroupAttribute : Attribute
    {
        public string PrimaryGroupName { get; set; }

        public string Label { get; set; }

        public string Description { get; set; }

        public int SortOrder { get; set; }

        public bool HasTestButton { get; set; }

        public string TestButtonLabel { get; set; }
    }
}
