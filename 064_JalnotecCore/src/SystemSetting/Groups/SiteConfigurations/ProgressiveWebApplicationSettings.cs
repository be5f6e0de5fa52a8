/*
 * Holds one switch that, per its description, exposes the manifest and service worker CMS pages on
 * the storefront.
 */
namespace Jalnotec.Core.SystemSetting.Groups.SiteConfigurations
{
    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "Progressive Web Application", Description = "", SortOrder = 17)]
    public class ProgressiveWebApplicationSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Off by default, so those pages stay hidden until enabled.
        /// </summary>
        [SettingsField(DisplayName = "Enable Progressive Web Application", Description = "If Yes, the content managed by the manifest.json and serviceworker.js CMS pages in Spire will be exposed on the storefront.", IsGlobal = false)]
        public virtual bool EnableProgressiveWebApplication => GetValue(false);
    }
}
