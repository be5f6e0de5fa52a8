/*
 * Page title options grouped as settings: whether the site name is included, the text placed
 * between it and the short description, and which side it goes on. Each property reads its stored
 * value through GetValue, which takes the property's default.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;

namespace Jalnotec.WebFramework.SystemSettings
{
	[SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "Page Title", Description = "", SortOrder = 6)]
	public class PageTitleSettings : BaseSettingsGroup
	{
		[SettingsField(DisplayName = "Include Site Name in Page Title", Description = "If Yes, the site name will be included in the page title. If No, the site name will not be included.", IsGlobal = false)]
		public virtual bool IncludeSiteName => this.GetValue<bool>(true);

		/// <summary>
		/// PreventTrimValue keeps surrounding spaces, so padding like the default " | " survives
		/// saving; the dependency ties this field to IncludeSiteName being "true".
		/// </summary>
		[SettingsField(DisplayName = "Delimiter", Description = "Delimiter to be used between the short description and the site name. Note: Blank spaces may be added to this field to achieve desired spacing between the title and description.", IsGlobal = false, PreventTrimValue = true)]
		[SettingsFieldDependency(typeof(PageTitleSettings), nameof(IncludeSiteName), "true", true)]
		public virtual string Delimiter => this.GetValue<string>(" | ");

		/// <summary>
		/// Defaults to false, so unless changed the site name comes before the title.
		/// </summary>
		[SettingsField(DisplayName = "Site Name After Title", Description = "If Yes, the site name will appear after the short description in the page title. If No, the Site name will appear before.", IsGlobal = false)]
		[SettingsFieldDependency(typeof(PageTitleSettings), nameof(IncludeSiteName), "true", true)]
		public virtual bool SiteNameAfterTitle => this.GetValue<bool>(false);
	}
}
