/*
 * Settings for search suggestions, tied to the same SearchGeneralSettings provider value as the
 * fuzzy group. Enabled heads a dependency chain: AutoCorrectEnabled and DidYouMeanEnabled depend
 * on it, and each threshold depends on its own feature flag. That puts AutoCorrectThreshold and
 * ExcludePartNumberFromAutoCorrect two levels below Enabled. MaxEdits and MaxErrors depend
 * directly on Enabled.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.Search;

namespace Jalnotec.Search.Elasticsearch.SystemSettings
{
    using Jalnotec.Core.SystemSetting.Groups.Search;

    [SettingsGroup(PrimaryGroupName = "Search", Label = "Search Suggestions", SortOrder = 5)]
    [SettingsFieldDependency(typeof(SearchGeneralSettings), "SearchProviderName", "Commerce Search v3", false)]
    public class SearchSuggestionsSettings : BaseSettingsGroup
    {
        [SettingsField(DisplayName = "Enable Search Suggestions", Description = @"If On, AutoCorrect and DidYouMean will be configurable on the site.", IsGlobal = false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool Enabled => GetValue<bool>(true);

        [SettingsField(DisplayName = "Enable AutoCorrect", IsGlobal = false)]
        [SettingsFieldDependency(typeof(SearchSuggestionsSettings), "Enabled", "true", true)]
        public virtual bool AutoCorrectEnabled => GetValue<bool>(true);

        /// <summary>
        /// Range 0 to 5. The ordering against DidYouMeanThreshold appears only in the descriptions,
        /// not in any attribute. The defaults of 2 and 1 satisfy it, so any change to either
        /// default must keep this value at or above DidYouMeanThreshold.
        /// </summary>
        [SettingsField(DisplayName = "AutoCorrect Threshold", Description = @"The minimum confidence level at which searching on a mistyped phrase will automatically search on a corrected phrase. A value of 1 means the corrected phrase must have a closer match to the product data than the original phrase. Higher numbers require an even better match to apply the correction. The value must be higher than or equal to the DidYouMean Threshold.", MinValue = 0, MaxValue = 5, IsGlobal = false)]
        [SettingsFieldDependency(typeof(SearchSuggestionsSettings), "AutoCorrectEnabled", "true", true)]
        public virtual int AutoCorrectThreshold => GetValue<int>(2);

        /// <summary>
        /// Defaults to true. It depends on AutoCorrectEnabled rather than directly on Enabled.
        /// </summary>
        [SettingsField(DisplayName = "Exclude Part Number from AutoCorrect", Description = @"If Yes, an exact match on a part number will prevent Elasticsearch from autocorrecting the search query.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(SearchSuggestionsSettings), "AutoCorrectEnabled", "true", true)]
        public virtual bool ExcludePartNumberFromAutoCorrect => GetValue<bool>(true);

        [SettingsField(DisplayName = "Enable DidYouMean", IsGlobal = false)]
        [SettingsFieldDependency(typeof(SearchSuggestionsSettings), "Enabled", "true", true)]
        public virtual bool DidYouMeanEnabled => GetValue<bool>(true);

        /// <summary>
        /// With the defaults, a suggestion at confidence 1 is offered as a did-you-mean while the
        /// original phrase is still searched, and one at 2 or more reaches the auto-correct
        /// threshold.
        /// </summary>
        [SettingsField(DisplayName = "DidYouMean Threshold", Description = @"The minimum confidence level at which searching on a mistyped phrase will present a suggested phrase correction, but search on the original phrase. A value of 1 means the corrected phrase must have a closer match to the product data than the original phrase. Higher numbers require an even better match to apply the correction. This must be lower than or equal to the AutoCorrect Threshold. ", MinValue = 0, MaxValue = 5, IsGlobal = false)]
        [SettingsFieldDependency(typeof(SearchSuggestionsSettings), "DidYouMeanEnabled", "true", true)]
        public virtual int DidYouMeanThreshold => GetValue<int>(1);

        /// <summary>
        /// This is separate from FuzzySearchSettings.MaxEdits. The bounds are the same, 1 to 2, but
        /// the default here is 2 instead of 1.
        /// </summary>
        [SettingsField(DisplayName = "Max Edits", Description = @"The maximum number of characters that can be changed on a word to be considered as a suggestion.", MinValue = 1, MaxValue = 2, IsGlobal = false)]
        [SettingsFieldDependency(typeof(SearchSuggestionsSettings), "Enabled", "true", true)]
        public virtual int MaxEdits => GetValue<int>(2);

        /// <summary>
        /// No bounds are declared. The value is read in two ways: the default 0.3 is a fraction, so
        /// in a ten-word phrase 3 words may be corrected, while whole values of 1 or more give that
        /// exact number of words.
        /// </summary>
        [SettingsField(DisplayName = "Max Errors", Description = @"The maximum number of errors that can be corrected when generating suggestions. If a decimal between 0 and 1 this indicates a percentage of words that can be corrected. Whole numbers greater than or equal to 1 can be used to specify the exact number of words that can be corrected. Numbers higher than 2 may have a negative impact on performance.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(SearchSuggestionsSettings), "Enabled", "true", true)]
        public virtual decimal MaxErrors => GetValue<decimal>(0.3M);
    }
}
