/*
 * Resolves settings groups through the dependency locator, either by type or by a full setting
 * name, and can pin them to a given website. GetValueByName finds the group and its property by
 * reflection and returns the property's value as text.
 */
using Jalnotec.Common;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Dependencies;
using System;
using System.Reflection;

namespace Jalnotec.Core.SystemSetting
{
    using System.Linq;

    using Jalnotec.Core.Interfaces.Plugins.SystemSetting;

    public class DefaultSettingsGroupProvider : SettingsGroupProvider
    {
        public override T Get<T>(Guid? websiteId = null)
        {
            var aux = DependencyLocator.Current.GetInstance<T>();
            if (websiteId != null)
            {
                aux.OverrideCurrentWebsite((Guid)websiteId);
            }

            return aux;
        }

        public override string GetValueByName(string settingFullName, Guid? websiteId = null)
        {
            // The name is split at the first underscore, so 'ShippingGeneral_AllowEmptyShipping'
            // gives group 'ShippingGeneralSettings' and setting 'AllowEmptyShipping'.
            var splitIndex = settingFullName.IndexOf('_');
            if (splitIndex < 0)
            {
                throw new ArgumentException("Setting '" + settingFullName + "' does not contain setting group name", nameof(settingFullName));
            }

            var groupName = settingFullName.Substring(0, splitIndex) + "Settings";
            var settingsGroup = DependencyLocator.Current.GetInstance<ISettingsGroup>(groupName);
            if (websiteId != null)
            {
                settingsGroup.OverrideCurrentWebsite((Guid)websiteId);
            }

            var settingName = settingFullName.Substring(splitIndex + 1);
            // The property match is exact and case-sensitive. Everything after the first
            // underscore, including any further underscores, must equal a property name, or the
            // method throws.
            var property = settingsGroup.GetType().GetProperties().FirstOrDefault(p => p.Name == settingName);
            if (property == null)
            {
                throw new ArgumentException("Can't find setting '" + settingName + "' in '" + groupName + "' group", nameof(settingFullName));
            }

            // A null property value yields null, not an empty string.
            return property.GetValue(settingsGroup)?.ToString();
        }
    }
}
