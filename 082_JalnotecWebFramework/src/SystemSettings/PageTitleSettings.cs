/*
 * Settings group for page titles, filed under SiteConfigurations. It controls whether the site
 * name appears, the delimiter between the parts, and which side the site name goes on. Each
 * virtual property reads its value by key through GetValue, passing a default.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;

namespace Jalnotec.WebFramework.SystemSettings
{
    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "Page Title", Description = "", SortOrder = 6)]
    public class PageTitleSettings : BaseSettingsGroup
    {
        /// <summary>
        /// GetValue is passed true as the default when reading this key.
        /// </summary>
        [SettingsField(
            DisplayName = "Include Site Name in Page Title",
            Description =
                "If Yes, the site name will be included in the page title. If No, the site name will not be included.",
            IsGlobal = false)]
        public virtual bool IncludeSiteName => GetValue(true, "IncludeSiteName");

        /// <summary>
        /// PreventTrimValue keeps the surrounding spaces, so the default " | " gives "Title | Site"
        /// instead of "Title|Site". The dependency ties this field to IncludeSiteName being true.
        /// </summary>
        [SettingsField(
            DisplayName = "Delimiter",
            Description =
                "Delimiter to be used between the short description and the site name. Note: Blank spaces may be added to this field to achieve desired spacing between the title and description.",
            IsGlobal = false,
            PreventTrimValue = true)]
        [Jalnotec.Core.SystemSetting.SettingsFieldDependency(typeof(PageTitleSettings), "IncludeSiteName", "true", true)]
        public virtual string Delimiter => GetValue(" | ", "Delimiter");

        /// <summary>
        /// With the default of false, the site name comes before the short description.
        /// </summary>
        [SettingsField(
            DisplayName = "Site Name After Title",
            Description =
                "If Yes, the site name will appear after the short description in the page title. If No, the Site name will appear before.",
            IsGlobal = false)]
        [Jalnotec.Core.SystemSetting.SettingsFieldDependency(typeof(PageTitleSettings), "IncludeSiteName", "true", true)]
        public virtual bool SiteNameAfterTitle => GetValue(false, "SiteNameAfterTitle");

    }
}
