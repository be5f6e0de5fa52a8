/*
 * Base classes for settings groups. A derived group exposes each setting as a property whose
 * getter calls GetValue with a default, and CallerMemberName supplies the property name.
 * GetSettingInfo then fetches cached reflection metadata (storage name, alternate names,
 * encryption flag, optional old default) for that runtime type and name, and every read, write or
 * delete is forwarded to an ISystemSettingProvider. Per-website calls also pass the website id set
 * by OverrideCurrentWebsite, which stays on the instance until it is changed. The global calls and
 * GetDefaultValue never pass it.
 */
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
using Jalnotec.Data.Entities;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Jalnotec.Core.SystemSetting.Groups
{
    /// <summary>
    /// Gives a primary group a name taken from its runtime class and a label built from that name.
    /// </summary>
    public abstract class BasePrimaryGroup : IPrimaryGroup
    {
        public virtual string Name
        {
            // GetType resolves to the most derived class, so a subclass gets its own name without
            // overriding this.
            get { return this.GetType().Name; }
        }

        public virtual string Label
        {
            // Built from Name, so overriding only Name also changes the label.
            get { return this.Name.SplitCamelCase(); }
        }

        public virtual string ShortDescription { get; set; }

        public virtual string Description { get; set; }
    }

    public abstract class BaseSettingsGroup : ISettingsGroup
    {
        /// <summary>
        /// Null until OverrideCurrentWebsite is called. It is passed as the website id to GetValue,
        /// SetValue, Delete and the blank-app-setting read.
        /// </summary>
        private Guid? overriddenWebsiteId;
        private ISystemSettingProvider systemSettingProvider;

        /// <summary>
        /// Resolved from the dependency locator on first access and stored in the field, so later
        /// calls reuse the same provider instance.
        /// </summary>
        protected ISystemSettingProvider SystemSettingProvider =>
            this.systemSettingProvider ?? (this.systemSettingProvider = Jalnotec.Common.Dependencies.DependencyLocator.Current.GetInstance<ISystemSettingProvider>());

        public void OverrideCurrentWebsite(Guid? websiteId)
        {
            this.overriddenWebsiteId = websiteId;
        }

        public Guid? GetOverriddenWebsiteId()
        {
            return overriddenWebsiteId;
        }

        public string ConvertName(string name)
        {
            // For example, property CacheCmsContent on PerformanceSettings converts to
            // "Performance_CacheCmsContent". A name that is not a public property of this type
            // throws ArgumentException.
            return this.GetSettingInfo(name).ConvertedName;
        }

        /// <summary>
        /// Gets the value for this group item.
        /// </summary>
        /// <param name="defaultValue">The default value as a parameter because it might need to be calculated from other code.</param>
        /// <param name="name">The name of the property that is calling this method. Will be supplied automatically from CallerMemberName.</param>
        public virtual T GetValue<T>(T defaultValue, [CallerMemberName]string name = "")
        {
            // Inside a property getter, name is filled in by CallerMemberName, so it matches the
            // property and its SettingsField attribute.
            var info = this.GetSettingInfo(name);

            // Names is null only when the property has no SettingsField attribute, so such a
            // property never reaches the provider and just returns the caller's default.
            if (info.Names == null)
            {
                return defaultValue;
            }

            // An old default from OldDefaultValueUntil replaces the caller's default only when its
            // runtime type is T. A mismatched type is silently ignored.
            if (info.DefaultValue is T variable)
            {
                defaultValue = variable;
            }

            // Names always contains ConvertedName, so its length is at least one. With no new or
            // previous names the single converted name is read; otherwise the whole list goes to
            // the array overload.
            return info.Names.Length == 1 ? this.SystemSettingProvider.GetValue(info.ConvertedName, defaultValue, info.IsEncrypted, this.overriddenWebsiteId) : this.SystemSettingProvider.GetValue(info.Names, defaultValue, info.IsEncrypted, this.overriddenWebsiteId);
        }

        public virtual T GetAppSettingValueIfExist<T>(string appSettingName, T defaultValue, [CallerMemberName]string name = "")
        {
            // The app setting is looked up first and takes priority over any stored system
            // setting.
            var appSettingValue = AppSettingProvider.Current[appSettingName];
            var info = this.GetSettingInfo(name);
            // With no app setting value, a normal read by ConvertedName is done. NewNames,
            // PreviousNames and old defaults are not consulted on this path.
            if (appSettingValue.IsBlank())
            {
                return this.SystemSettingProvider.GetValue(info.ConvertedName, defaultValue, info.IsEncrypted, this.overriddenWebsiteId);
            }

            // The default is still registered under the converted name, and the app setting is
            // then converted to T. If conversion fails, the caller's default is returned instead.
            this.SystemSettingProvider.SetDefaultValue(info.ConvertedName, defaultValue);

            var value = defaultValue;
            if (Jalnotec.Common.Helpers.ObjectHelper.TryConvertValue(appSettingValue, out T appSettingSettingValue))
            {
                value = appSettingSettingValue;
            }

            return value;
        }

        public virtual bool GetGlobalValue<T>(string name, out string value)
        {
            var info = this.GetSettingInfo(name);
            // A global read: no website override is passed, and the raw string comes back through
            // value.
            return this.SystemSettingProvider.GetGlobalValue<T>(info.ConvertedName, info.IsEncrypted, out value);
        }

        /// <summary>
        /// Sets the value for this group item.
        /// </summary>
        public virtual void SetValue(string value, string name = "")
        {
            var info = this.GetSettingInfo(name);
            // Unless Names holds exactly one entry, the Names array itself goes to the provider's
            // list overload. A single entry is the converted name and uses the string overload.
            if (info.Names?.Length != 1)
            {
                this.SystemSettingProvider.SetValue(info.Names, value, info.IsEncrypted, this.overriddenWebsiteId);
            }
            else
            {
                this.SystemSettingProvider.SetValue(info.ConvertedName, value, info.IsEncrypted, this.overriddenWebsiteId);
            }
        }

        public virtual void Delete(string name = "")
        {
            // Clears the cache by default.
            this.Delete(name, true);
        }

        /// <summary>
        /// Deletes the value.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="clearCache">if set to <c>true</c> clear cache.</param>
        public virtual void Delete(string name, bool clearCache)
        {
            var info = this.GetSettingInfo(name);
            // Same branch as SetValue, so a setting with renamed entries deletes by the full names
            // list.
            if (info.Names?.Length != 1)
            {
                this.SystemSettingProvider.Delete(info.Names, this.overriddenWebsiteId, clearCache);
            }
            else
            {
                this.SystemSettingProvider.Delete(info.ConvertedName, this.overriddenWebsiteId, clearCache);
            }
        }

        public virtual T GetDefaultValue<T>(string name, bool isGlobal)
        {
            var info = this.GetSettingInfo(name);
            // isGlobal selects between the global and website default in the provider. No website
            // override is involved.
            return this.SystemSettingProvider.GetDefaultValue<T>(info.ConvertedName, info.IsEncrypted, isGlobal);
        }

        /// <summary>
        /// Sets the setting value globally.
        /// </summary>
        public virtual void SetGlobalValue(string value, string name = "")
        {
            var info = this.GetSettingInfo(name);
            // Writes only the global value under the converted name and ignores the overridden
            // website id.
            this.SystemSettingProvider.SetGlobalValue(info.ConvertedName, value, info.IsEncrypted);
        }

        public virtual void SetValueGlobalAndToAllSites(string value, string name = "")
        {
            var info = this.GetSettingInfo(name);
            this.SystemSettingProvider.SetValueGlobalAndToAllSites(info.ConvertedName, value, info.IsEncrypted);
        }

        public virtual void DeleteGlobalValue(string name = "")
        {
            // Clears the cache by default.
            this.DeleteGlobalValue(name, true);
        }

        public virtual void DeleteGlobalValue(string name, bool clearCache)
        {
            // Uses ConvertName, so only the converted name is deleted and alternate names are left
            // alone.
            this.SystemSettingProvider.DeleteGlobalValue(this.ConvertName(name), clearCache);
        }

        private SettingsInfo GetSettingInfo(string name)
        {
            // Metadata is cached per (type, name) pair, so reflection over the property runs once
            // per setting for the process.
            return SettingsInfo.Get(this.GetType(), name);
        }
    }
}
