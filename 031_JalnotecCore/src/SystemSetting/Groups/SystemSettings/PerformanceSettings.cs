/*
 * Declares the performance settings group: cache toggles, Etag durations and the cache manager
 * name. Every field carries a role restriction. The two Etag duration fields depend on
 * EtagCachingEnabled being "true", and CacheManager takes its options from ICacheManager
 * implementations. Per their descriptions, the Etag fields only take effect after a website
 * restart.
 */
using System;
using Jalnotec.Core.Interfaces.Plugins.Caching;

namespace Jalnotec.Core.SystemSetting.Groups.SystemSettings
{
    [SettingsGroup(PrimaryGroupName = "SystemSettings", Label = "Performance", Description = "", SortOrder = 3)]
    public class PerformanceSettings : BaseSettingsGroup
    {
        [SettingsField(
            DisplayName = "Cache CMS Content",
            Description = "If Yes, CMS content will be cached. Switching this to false will have performance implications.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool CacheCmsContent
        {
            // Reads true when unset.
            get { return GetValue(true, "CacheCmsContent"); }
        }

        [SettingsField(
            DisplayName = "Cache Category Menu",
            Description =
                "If On, improves performance by caching the navigation menu and categories. It is highly recommended that this setting be set to On.",
            IsGlobal = false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool CategoryMenuCacheEnabled
        {
            // Reads false when unset even though the description recommends On. Menu caching stays
            // off until someone in the two listed roles enables it.
            get { return GetValue<bool>(false, "CategoryMenuCacheEnabled"); }
        }

        [SettingsField(DisplayName = "Cache Etags", Description = "If On, Etag caching is enabled. (requires website restart)")]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool EtagCachingEnabled
        {
            // Reads true when unset. The two duration fields below name this property as a string
            // in their dependencies.
            get { return GetValue<bool>(true, "EtagCachingEnabled"); }
        }
 
        [SettingsField(DisplayName = "Number of Minutes to Retain Client Etags", Description = "Duration in minutes to allow browsers to cache Web API requests (requires website restart)")]
        [SettingsFieldDependency(typeof(PerformanceSettings), "EtagCachingEnabled", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual int EtagCacheClientDuration
        {
            // A value in minutes, 5 when unset. For example, a stored 5 lets browsers cache Web
            // API responses for five minutes, and a change needs a restart.
            get { return GetValue<int>(5, "EtagCacheClientDuration"); }
        }

        [SettingsField(DisplayName = "Number of Minutes to Retain Server Etags", Description = "Duration in minutes for Etags to be valid on the server (requires website restart)")]
        [SettingsFieldDependency(typeof(PerformanceSettings), "EtagCachingEnabled", "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual int EtagCacheServerDuration
        {
            // Also 5 minutes when unset, and stored separately from the client duration, so the
            // two can differ.
            get { return GetValue<int>(5, "EtagCacheServerDuration"); }
        }

        [SettingsField(DisplayName = "Cache Manager", Description = "Name of cache manager")]
        [PossibleValuesForInterface(typeof(ICacheManager))]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        public virtual string CacheManager
        {
            // Only BRARETIA_System may change this. "Memory" is returned when unset and should
            // match a name PossibleValuesForInterface finds for ICacheManager.
            get { return GetValue<string>("Memory", "CacheManager"); }
        }

        [SettingsField(
            DisplayName = "Enable Swagger Cache Warmer",
            Description = "If Yes, the Swagger API documentation can be called more quickly.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        public virtual bool EnableSwaggerCacheWarmer
        {
            // Restricted to BRARETIA_System and false when unset.
            get { return GetValue<bool>(false, "EnableSwaggerCacheWarmer"); }
        }
    }
}
