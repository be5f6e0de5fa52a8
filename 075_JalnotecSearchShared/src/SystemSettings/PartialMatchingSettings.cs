/*
 * Declares two site-level integers for partial matching, read through GetValue with 2 and 75
 * passed. Neither is tied to a toggle by SettingsFieldDependency.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;

namespace Jalnotec.Search.Shared.SystemSettings
{
    [SettingsGroup(PrimaryGroupName = "Search", Label = "Shared Partial Matching", SortOrder = 3)]
    public class PartialMatchingSettings : BaseSettingsGroup
    {
        /// <summary>
        /// The range runs from -10 to 10, so negative counts of optional words fit as well as
        /// positive ones.
        /// </summary>
        [SettingsField(DisplayName = "Minimum Match Count",
            Description = "The minimum number of words that must match to return a result. Negative numbers indicate the number of optional words. Works in conjunction with Minimum Match Percent.",
            MinValue = -10,
            MaxValue = 10,
            IsGlobal = false)]
        public virtual int MinimumMatchCount => GetValue(2);

        [SettingsField(DisplayName = "Minimum Match Percent",
            Description = "The percentage of optional words in a search term that must match to return a result. Negative numbers indicate the percent of optional words that can be missing. This works in conjunction with Minimum Match Count.",
            MinValue = -100,
            MaxValue = 100,
            IsGlobal = false)]
        public virtual int MinimumMatchPercent => GetValue(75);
   }
}
