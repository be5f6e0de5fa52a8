/*
 * Declares the site-level search suggestion settings as a two-level dependency chain. Enabled
 * gates AutoCorrectEnabled, DidYouMeanEnabled, MaxEdits and MaxErrors. Each of the two inner
 * switches gates its own threshold, and AutoCorrectEnabled also gates the part-number exclusion.
 * Every property reads through GetValue and is virtual.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;

namespace Jalnotec.Search.Shared.SystemSettings
{
    [SettingsGroup(PrimaryGroupName = "Search", Label = "Shared Search Suggestions", SortOrder = 5)]
    public class SearchSuggestionsSettings : BaseSettingsGroup
    {
        [SettingsField(DisplayName = "Enable Search Suggestions",
            Description = "If On, AutoCorrect and DidYouMean will be configurable on the site.",
            IsGlobal = false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool Enabled => GetValue(true);

        /// <summary>
        /// Depends directly on Enabled and in turn gates AutoCorrectThreshold and
        /// ExcludePartNumberFromAutoCorrect.
        /// </summary>
        [SettingsField(DisplayName = "Enable AutoCorrect", IsGlobal = false)]
        [SettingsFieldDependency(typeof(SearchSuggestionsSettings), nameof(Enabled), "true", true)]
        public virtual bool AutoCorrectEnabled => GetValue(true);

        /// <summary>
        /// The class only declares the 0 to 5 range and does not check that this value is at least
        /// DidYouMeanThreshold. The values passed here, 2 here and 1 for DidYouMean, do keep that
        /// order.
        /// </summary>
        [SettingsField(DisplayName = "AutoCorrect Threshold",
            Description = "The minimum confidence level at which searching on a mistyped phrase will automatically search on a corrected phrase. A value of 1 means the corrected phrase must have a closer match to the product data than the original phrase. Higher numbers require an even better match to apply the correction. The value must be higher than or equal to the DidYouMean Threshold.",
            MinValue = 0,
            MaxValue = 5,
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(SearchSuggestionsSettings), nameof(AutoCorrectEnabled), "true", true)]
        public virtual int AutoCorrectThreshold => GetValue(2);

        [SettingsField(DisplayName = "Exclude Part Number from AutoCorrect",
            Description = "If Yes, an exact match on a part number will prevent Elasticsearch from autocorrecting the search query.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(SearchSuggestionsSettings), nameof(AutoCorrectEnabled), "true", true)]
        public virtual bool ExcludePartNumberFromAutoCorrect => GetValue(true);

        /// <summary>
        /// Depends directly on Enabled and gates only DidYouMeanThreshold.
        /// </summary>
        [SettingsField(DisplayName = "Enable DidYouMean", IsGlobal = false)]
        [SettingsFieldDependency(typeof(SearchSuggestionsSettings), nameof(Enabled), "true", true)]
        public virtual bool DidYouMeanEnabled => GetValue(true);

        /// <summary>
        /// Depends on DidYouMeanEnabled rather than on Enabled, so it sits one level below the main
        /// switch.
        /// </summary>
        [SettingsField(DisplayName = "DidYouMean Threshold",
            Description = "The minimum confidence level at which searching on a mistyped phrase will present a suggested phrase correction, but search on the original phrase. A value of 1 means the corrected phrase must have a closer match to the product data than the original phrase. Higher numbers require an even better match to apply the correction. This must be lower than or equal to the AutoCorrect Threshold. ",
            MinValue = 0,
            MaxValue = 5,
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(SearchSuggestionsSettings), nameof(DidYouMeanEnabled), "true", true)]
        public virtual int DidYouMeanThreshold => GetValue(1);

        /// <summary>
        /// Passes 2, the top of its declared range of 1 to 2.
        /// </summary>
        [SettingsField(DisplayName = "Max Edits",
            Description = "The maximum number of characters that can be changed on a word to be considered as a suggestion.",
            MinValue = 1,
            MaxValue = 2,
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(SearchSuggestionsSettings), nameof(Enabled), "true", true)]
        public virtual int MaxEdits => GetValue(2);

        /// <summary>
        /// Decimal with no declared range. PhraseSuggesterDescriptor.WithMaxErrors takes a double,
        /// so handing this value to it needs an explicit conversion, for example (double)0.3m.
        /// </summary>
        [SettingsField(DisplayName = "Max Errors",
            Description = "The maximum number of errors that can be corrected when generating suggestions. If a decimal between 0 and 1 this indicates a percentage of words that can be corrected. Whole numbers greater than or equal to 1 can be used to specify the exact number of words that can be corrected. Numbers higher than 2 may have a negative impact on performance.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(SearchSuggestionsSettings), nameof(Enabled), "true", true)]
        public virtual decimal MaxErrors => GetValue(0.3m);
    }
}
