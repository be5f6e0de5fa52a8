/*
 * Settings group "Page Title" under SiteConfigurations that decides whether the site name joins
 * page titles, with which separator and on which side. Each property reads its stored value
 * through GetValue and falls back to the default given.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;

namespace Jalnotec.WebFramework.SystemSettings
{
    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "Page Title", Description = "", SortOrder = 6)]
    public class PageTitleSettings : BaseSettingsGroup
    {
        [SettingsField(DisplayName = "Include Site Name in Page Title", Description = "If Yes, the site name will be included in the page title. If No, the site name will not be included.", IsGlobal = false)]
        public virtual bool IncludeSiteName
        {
            get
            {
                // Defaults to true.
                return this.GetValue<bool>(true, nameof(IncludeSiteName));
            }
        }

        [SettingsField(DisplayName = "Delimiter", Description = "Delimiter to be used between the short description and the site name. Note: Blank spaces may be added to this field to achieve desired spacing between the title and description.", IsGlobal = false, PreventTrimValue = true)]
        [SettingsFieldDependency(typeof(PageTitleSettings), nameof(IncludeSiteName), "true", true)]
        public virtual string Delimiter
        {
            get
            {
                // Defaults to " | ", spaces included. Like SiteNameAfterTitle, it is declared
                // dependent on IncludeSiteName being "true".
                return this.GetValue<string>(" | ", nameof(Delimiter));
            }
        }

        [SettingsField(DisplayName = "Site Name After Title", Description = "If Yes, the site name will appear after the short description in the page title. If No, the Site name will appear before.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(PageTitleSettings), nameof(IncludeSiteName), "true", true)]
        public virtual bool SiteNameAfterTitle
        {
            get
            {
                // Defaults to false, which places the site name before the title.
                return this.GetValue<bool>(false, nameof(SiteNameAfterTitle));
            }
        }
    }
}
