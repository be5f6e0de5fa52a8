/*
 * Base for typed settings groups whose properties read and write stored values through the system
 * setting provider. ConvertName builds each property's storage key from the group's class name,
 * the property name and an encryption suffix taken from its SettingsFieldAttribute. A website set
 * by OverrideCurrentWebsite is passed to every per-website call, while the global calls ignore it.
 */
using System;
using System.Reflection;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
using Jalnotec.Core.SystemSetting;

namespace Jalnotec.Core.SystemSetting.Groups
{
    using System.Collections.Concurrent;
    using System.Linq;
    using System.Runtime.CompilerServices;

    using Jalnotec.Common.Dependencies;

    public abstract class BaseSettingsGroup : ISettingsGroup, ITransientLifetime
    {
        /// <summary>
        /// Shared by all instances and all group types, and keyed 'TypeName_PropertyName'. A
        /// property without SettingsFieldAttribute is cached as null, which counts as not
        /// encrypted.
        /// </summary>
        private static readonly ConcurrentDictionary<string, SettingsFieldAttribute> SettingsAttributeCache = new ConcurrentDictionary<string, SettingsFieldAttribute>();

        /// <summary>
        /// Null is passed through as is, which leaves the choice of website to the provider.
        /// </summary>
        private Guid? overriddenWebsiteId;

        private ISystemSettingProvider systemSettingProvider;

        /// <summary>
        /// Located on first use, then kept for the rest of this instance's life.
        /// </summary>
        protected ISystemSettingProvider SystemSettingProvider => this.systemSettingProvider ?? (this.systemSettingProvider = DependencyLocator.Current.GetInstance<ISystemSettingProvider>());

        public void OverrideCurrentWebsite(Guid websiteId)
        {
            this.overriddenWebsiteId = websiteId;
        }

        /// <summary>
        /// Add group name(remove "Settings" from class name) and "_enc" suffix(if IsEncrypted = true).
        /// </summary>
        public string ConvertName(string name)
        {
            var groupName = this.GetType().Name;
            // Example: ShippingGeneralSettings with DefaultPackageHeight gives
            // 'ShippingGeneral_DefaultPackageHeight', plus '_enc' when the field is marked
            // encrypted.
            if (groupName.EndsWith("Settings"))
            {
                groupName = groupName.Replace("Settings", string.Empty);
            }

            return groupName + "_" + name + (this.GetIsEncrypted(name) ? "_enc" : string.Empty);
        }

        private bool GetIsEncrypted(string name)
        {
            return this.GetSettingData(name)?.IsEncrypted ?? false;
        }

        private SettingsFieldAttribute GetSettingData(string name)
        {
            var type = this.GetType();
            var cacheName = type.Name + "_" + name;
            if (SettingsAttributeCache.ContainsKey(cacheName))
            {
                return SettingsAttributeCache[cacheName];
            }

            // An unknown name throws here, so every key-building method needs a real property
            // name. SetValue, Delete, SetGlobalValue and DeleteGlobalValue have an empty default
            // name, which matches no property, so their callers must pass the name.
            var property = type.GetProperties().FirstOrDefault(x => x.Name == name);
            if (property == null)
            {
                throw new ArgumentException("Setting with name '" + name + "' not found");
            }

            var data = (SettingsFieldAttribute)property.GetCustomAttributes(true).FirstOrDefault(a => a.GetType() == typeof(SettingsFieldAttribute));
            SettingsAttributeCache.TryAdd(cacheName, data);
            return data;
        }

        // getter

        public virtual T GetValue<T>(T defaultValue, [CallerMemberName] string name = "")
        {
            // When this is called from a property getter, CallerMemberName supplies that
            // property's name, so the getter passes only its default.
            return this.SystemSettingProvider.GetValue(this.ConvertName(name), defaultValue, this.GetIsEncrypted(name), this.overriddenWebsiteId);
        }

        // setter

        public virtual void SetValue(string value, string name = "")
        {
            this.SystemSettingProvider.SetValue(this.ConvertName(name), value, this.GetIsEncrypted(name), this.overriddenWebsiteId);
        }

        public virtual void Delete(string name = "")
        {
            this.SystemSettingProvider.Delete(this.ConvertName(name), this.overriddenWebsiteId);
        }

        // Global

        public virtual T GetDefaultValue<T>(string name, bool isGlobal)
        {
            return this.SystemSettingProvider.GetDefaultValue<T>(this.ConvertName(name), this.GetIsEncrypted(name), isGlobal);
        }

        public virtual void SetGlobalValue(string value, string name = "")
        {
            this.SystemSettingProvider.SetGlobalValue(this.ConvertName(name), value, this.GetIsEncrypted(name));
        }

        public virtual void DeleteGlobalValue(string name = "")
        {
            this.SystemSettingProvider.DeleteGlobalValue(this.ConvertName(name));
        }
    }
}
