/*
 * Settings group for how many words of a search term must match. It is tied to the same
 * SearchGeneralSettings provider value as the fuzzy and suggestion groups. Its two fields are
 * meant to be used together and each allows negative values.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.Search;

namespace Jalnotec.Search.Elasticsearch.SystemSettings
{
    using Jalnotec.Core.SystemSetting.Groups.Search;

    [SettingsGroup(PrimaryGroupName = "Search", Label = "Partial Matching", SortOrder = 3)]
    [SettingsFieldDependency(typeof(SearchGeneralSettings), "SearchProviderName", "Commerce Search v3", false)]
    public class PartialMatchingSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Bounded to -10 through 10 with a default of 2. The sign flips the meaning from words
        /// that must match to words that may be left out.
        /// </summary>
        [SettingsField(DisplayName = "Minimum Match Count", Description = @"The minimum number of words that must match to return a result. Negative numbers indicate the number of optional words. Works in conjunction with Minimum Match Percent.", MinValue = -10, MaxValue = 10, IsGlobal = false)]
        public virtual int MinimumMatchCount => GetValue<int>(2);

        /// <summary>
        /// Worked example using the description's rule: with the default of 75 and a term
        /// containing four optional words, 3 must match. A value of -25 would instead allow 1 of
        /// the 4 to be missing.
        /// </summary>
        [SettingsField(DisplayName = "Minimum Match Percent", Description = @"The percentage of optional words in a search term that must match to return a result. Negative numbers indicate the percent of optional words that can be missing. This works in conjunction with Minimum Match Count.", MinValue = -100, MaxValue = 100, IsGlobal = false)]
        public virtual int MinimumMatchPercent => GetValue<int>(75);
    }
}
