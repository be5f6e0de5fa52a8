/*
 * Declares the Performance group under SystemSettings. Each property is a setting whose getter
 * calls GetValue with its default, and the getter's own name becomes the key, stored as
 * "Performance_" plus the property name. Attributes on each property supply display text, toggle
 * labels, option lists, validation and role restrictions, and SettingsFieldDependency links some
 * fields to a boolean toggle in this same group. Renaming a property changes its storage key, so
 * existing stored values would no longer be found under the new name.
 */
using System;
using Jalnotec.Core.Interfaces.Plugins.Caching.SharedCacheManager;
namespace Jalnotec.Core.SystemSetting.Groups.SystemSettings
{
    /// <summary>
    /// SortOrder 3 places this group ahead of groups with higher sort orders such as Developer at
    /// 100.
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "SystemSettings", Label = "Performance", Description = "", SortOrder = 3)]
    public class PerformanceSettings : BaseSettingsGroup
    {
        [SettingsField(DisplayName = "Cache CMS Content", Description = "If Yes, CMS content will be cached. Switching this to false will have performance implications.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool CacheCmsContent => this.GetValue(true);

        [SettingsField(DisplayName = "Cache Category Menu", Description = "If On, improves performance by caching the navigation menu and categories. It is highly recommended that this setting be set to On.", IsGlobal = false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool CategoryMenuCacheEnabled => this.GetValue(true);

        [SettingsField(DisplayName = "Category Menu Cache Refresh Minutes", Description = "Enter the number of minutes between refreshing the category menu (requires website restart).")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual int CategoryMenuCacheRefreshInterval => this.GetValue(60);

        [SettingsField(DisplayName = "Enable Translation Properties", Description = "If YES, translation properties are looked up when needed. If NO, it will ignore any translation properties, even if they are present but this will improve performance by lessening the load on the database server.")]
        [ToggleValues(TrueLabel = "Yes", FalseLabel = "No")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool TranslationPropertiesEnabled => this.GetValue(true);

        [SettingsField(DisplayName = "Translation Property Cache Minutes", Description = "Enter the number of minutes to retain translation property cache. If you don't change your translations often, keep this at larger number.")]
        [SettingsFieldDependency(typeof(PerformanceSettings), nameof(TranslationPropertiesEnabled), "true")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual int TranslationPropertyCacheDuration => this.GetValue(60);

        [SettingsField(DisplayName = "Website Restriction Group Cache Minutes", Description = "Enter the number of minutes to retain website restriction group cache. If you don't change your website restriction groups often, keep this at larger number.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual int WebsiteRestrictionGroupCacheDuration => this.GetValue(60);

        [SettingsField(DisplayName = "Cache Etags", Description = "If On, Etag caching is enabled. (requires website restart)")]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool EtagCachingEnabled => this.GetValue(true);

        [SettingsField(DisplayName = "Number of Minutes to Retain Client Etags", Description = "Duration in minutes to allow browsers to cache Web API requests (requires website restart)")]
        [SettingsFieldDependency(typeof(PerformanceSettings), nameof(EtagCachingEnabled), "true")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual int EtagCacheClientDuration => this.GetValue(5);

        [SettingsField(DisplayName = "Number of Minutes to Retain Server Etags", Description = "Duration in minutes for Etags to be valid on the server (requires website restart)")]
        [SettingsFieldDependency(typeof(PerformanceSettings), nameof(EtagCachingEnabled), "true")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual int EtagCacheServerDuration => this.GetValue(5);

        [SettingsField(DisplayName = "Shared Cache Manager", Description = "Name of shared cache manager")]
        [PossibleValuesForInterface(typeof(ISharedCacheManager))]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        public virtual string SharedCacheManager => this.GetValue("SqlServer");

        [SettingsField(DisplayName = "Enable Data Feeder Apis", Description = "If YES, apis will be enabled that allow load tests to get data. If NO, these apis will return not found.")]
        [ToggleValues(TrueLabel = "Yes", FalseLabel = "No")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        public virtual bool FeederApisEnabled => this.GetValue(false);

        [SettingsField(DisplayName = "Enable Swagger Cache Warmer", Description = "If Yes, the Swagger API documentation can be called more quickly.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        [Obsolete("Cache warmer has been removed.")]
        public virtual bool EnableSwaggerCacheWarmer => this.GetValue(false);

        [SettingsField(DisplayName = "Enable CDN for User Files", Description = "If on, image links will be presented to the site with the CDN prefix. The prefix should begin with http:// or https://.")]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        public virtual bool EnableCdnForUserFiles => this.GetValue(false);

        [SettingsField(DisplayName = "CDN Prefix", Description = "Enter the prefix to be added to all user files that will be delivered by the CDN", RegexValidation = "https?:\\/\\/(www\\.)?[-a-zA-Z0-9@:%._\\+~#=]{2,256}\\.[a-z]{2,6}\\b([-a-zA-Z0-9@:%_\\+.~#?&//=]*)")]
        [SettingsFieldDependency(typeof(PerformanceSettings), nameof(EnableCdnForUserFiles), "true")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        public virtual string CdnPrefix => this.GetValue(string.Empty);

        [SettingsField(DisplayName = "Override Product v1", Description = "Turn on this setting to get improved cart and product performance by using v2 of the Products API with no code changes. If you have customizations to the Product API, do not use this setting.", IsGlobal = false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool OverrideProductV1 => this.GetValue(true);

        [SettingsField(DisplayName = "Cache 0 value pricing", Description = "If On, zero value pricing will be cached.", IsGlobal = true)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public bool CacheZeroPricing => GetValue(false);
    }
}
