/*
 * Declares the site-level sponsored search settings: an on/off switch and a limit that depends on
 * it. Each property reads through GetValue and is virtual.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.Search;

namespace Jalnotec.Search.Shared.SystemSettings
{
    /// <summary>
    /// Makes the whole group depend on SearchGeneralSettings.SearchProviderName, using a value
    /// string that lists two provider names joined by a pipe.
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "Search", Label = "Shared Sponsored Search", SortOrder = 6)]
    [SettingsFieldDependency(typeof(SearchGeneralSettings), nameof(SearchGeneralSettings.SearchProviderName), "Commerce Search v3|Google Retail Search")]
    public class SponsoredSearchSettings : BaseSettingsGroup
    {
        [SettingsField(DisplayName = "Sponsored Search",
            Description = "If On, specific products can be flagged as sponsored and boosted to the top of search results. Sponsored flag is set for individual products in the product boosting screen.",
            IsGlobal = false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool Enabled => GetValue(true);

        /// <summary>
        /// Passes 3 to GetValue, inside the declared range of 0 to 5, where 0 is allowed.
        /// </summary>
        [SettingsField(DisplayName = "Sponsored Search Limit",
            Description = "The maximum number of sponsored products matching the search query that will be displayed at the top of search results. Maximum value of 5.",
            MinValue = 0,
            MaxValue = 5,
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(SponsoredSearchSettings), nameof(Enabled), "true", true)]
        public virtual int Limit => GetValue(3);
   }
}
