/*
 * Resolves settings groups from the dependency locator and can pin them to a given website.
 * GetValueByName splits a full name such as "Catalog_PageSize" at its first underscore. It
 * resolves the group registered as "CatalogSettings", reads the property "PageSize" by reflection
 * and returns that value as a string. Both methods resolve a fresh lookup on every call.
 */
using System;
using System.Linq;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;

namespace Jalnotec.Core.SystemSetting
{
    public class DefaultSettingsGroupProvider : SettingsGroupProvider
    {
        /// <summary>
        /// The website override is applied only when an id is given; without one, the instance is
        /// returned as resolved.
        /// </summary>
        public override T Get<T>(Guid? websiteId = null)
        {
            var instance = DependencyLocator.Current.GetInstance<T>();
            if (websiteId.HasValue)
            {
                instance.OverrideCurrentWebsite(websiteId.Value);
            }

            return instance;
        }

        public override string GetValueByName(string settingFullName, Guid? websiteId = null)
        {
            // Only the first underscore separates the parts, so any later underscores stay in the
            // property name.
            var groupNameIndex = settingFullName.IndexOf('_');
            if (groupNameIndex < 0)
            {
                throw new ArgumentException(
                    $"Setting '{settingFullName}' does not contain setting group name",
                    nameof(settingFullName));
            }

            var settingGroupName = $"{settingFullName.Substring(0, groupNameIndex)}Settings";

            var settingsGroup = DependencyLocator.Current.GetInstance<ISettingsGroup>(settingGroupName);
            if (websiteId.HasValue)
            {
                settingsGroup.OverrideCurrentWebsite(websiteId.Value);
            }

            var settingName = settingFullName.Substring(groupNameIndex + 1);
            // Property names are compared exactly, including case.
            var propertyInfo = settingsGroup.GetType().GetProperties().FirstOrDefault(p => p.Name == settingName);
            if (propertyInfo == default(System.Reflection.PropertyInfo))
            {
                throw new ArgumentException(
                    $"Can't find setting '{settingName}' in '{settingGroupName}' group",
                    nameof(settingFullName));
            }

            // A null property value returns null, not an empty string.
            return propertyInfo.GetValue(settingsGroup)?.ToString();
        }
    }
}
