/*
 * Settings for boosting sponsored products to the top of results. Unlike the other search groups
 * here, it declares no dependency on SearchGeneralSettings.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;

namespace Jalnotec.Search.Elasticsearch.SystemSettings
{
    [SettingsGroup(PrimaryGroupName = "Search", Label = "Sponsored Search", SortOrder = 6)]
    public class SponsoredSearchSettings : BaseSettingsGroup
    {
        [SettingsField(DisplayName = "Sponsored Search", Description = @"If On, specific products can be flagged as sponsored and boosted to the top of search results. Sponsored flag is set for individual products in the product boosting screen.", IsGlobal = false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool Enabled => GetValue<bool>(true);

        /// <summary>
        /// Bounded 0 to 5 with a default of 3. Zero lies inside the range, and the field depends on
        /// Enabled being true.
        /// </summary>
        [SettingsField(DisplayName = "Sponsored Search Limit", Description = @"The maximum number of sponsored products matching the search query that will be displayed at the top of search results. Maximum value of 5.", MinValue = 0, MaxValue = 5, IsGlobal = false)]
        [SettingsFieldDependency(typeof(SponsoredSearchSettings), "Enabled", "true", true)]
        public virtual int Limit => GetValue<int>(3);
    }
}
