/*
 * Settings group for fuzzy matching. The class-level SettingsFieldDependency ties it to the search
 * provider value named against SearchGeneralSettings.SearchProviderName. Enabled gates MaxEdits
 * and PrefixLength through their own dependency attributes, and both of those fields are bounded
 * by MinValue and MaxValue.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.Search;

namespace Jalnotec.Search.Elasticsearch.SystemSettings
{
    using Jalnotec.Core.SystemSetting.Groups.Search;

    [SettingsGroup(PrimaryGroupName = "Search", Label = "Fuzzy Search", SortOrder = 2)]
    [SettingsFieldDependency(typeof(SearchGeneralSettings), "SearchProviderName", "Commerce Search v3", false)]
    public class FuzzySearchSettings : BaseSettingsGroup
    {
        [SettingsField(DisplayName = "Fuzzy Search", Description = @"If On, fuzzy search is enabled on the site.", IsGlobal = false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool Enabled => GetValue<bool>(true);

        /// <summary>
        /// Bounded to 1 or 2. The default of 1 allows a single insertion, removal or substitution,
        /// so a search for "bolt" could match "bold".
        /// </summary>
        [SettingsField(DisplayName = "Max Edits", Description = @"The maximum number of character edits that can be made to a search string to return a match.  This can be either a character swapped for a different character or a character being added or removed.", MinValue = 1, MaxValue = 2, IsGlobal = false)]
        [SettingsFieldDependency(typeof(FuzzySearchSettings), "Enabled", "true", true)]
        public virtual int MaxEdits => GetValue<int>(1);

        /// <summary>
        /// Worked example with the default of 2: for the term "widget", the leading "wi" must match
        /// exactly, and only "dget" is open to the edits allowed by MaxEdits.
        /// </summary>
        [SettingsField(DisplayName = "Prefix Length", Description = @"The number of initial characters that must match and will not be fuzzified.  A value below 2 will result in performance issues.", MinValue = 1, MaxValue = 10, IsGlobal = false)]
        [SettingsFieldDependency(typeof(FuzzySearchSettings), "Enabled", "true", true)]
        public virtual int PrefixLength => GetValue<int>(2);
    }
}
