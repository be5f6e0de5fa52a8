/*
 * Holds the process-wide settings group provider in the static Current property, which starts as a
 * DefaultSettingsGroupProvider. Replacing Current affects every caller, and ResetToDefault
 * installs a fresh default instance.
 */
using System;

namespace Jalnotec.Core.SystemSetting
{
    using Jalnotec.Core.Interfaces.Plugins.SystemSetting;

    public abstract class SettingsGroupProvider
    {
        public static SettingsGroupProvider Current { get; set; } = new DefaultSettingsGroupProvider();

        public static void ResetToDefault()
        {
            Current = new DefaultSettingsGroupProvider();
        }

        public abstract T Get<T>(Guid? websiteId = null) where T : class, ISettingsGroup;
        public abstract string GetValueByName(string settingFullName, Guid? websiteId = null);
    }
}
