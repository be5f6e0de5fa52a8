/*
 * Holds a replaceable static provider for settings groups. Current starts as a
 * DefaultSettingsGroupProvider, can be assigned directly, and ResetToDefault installs a fresh
 * default instance.
 */
using System;
using Jalnotec.Core.Interfaces.Plugins.SystemSetting;

namespace Jalnotec.Core.SystemSetting
{
    public abstract class SettingsGroupProvider
    {
        public static SettingsGroupProvider Current { get; set; } = new DefaultSettingsGroupProvider();

        protected SettingsGroupProvider()
        {
        }

        public static void ResetToDefault()
        {
            Current = new DefaultSettingsGroupProvider();
        }

        public abstract T Get<T>(Guid? websiteId = null)
            where T : class, ISettingsGroup;

        public abstract string GetValueByName(
            string settingFullName,
            Guid? websiteId = null);
    }
}
