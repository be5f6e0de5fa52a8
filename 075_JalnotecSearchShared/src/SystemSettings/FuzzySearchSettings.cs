/*
 * Declares the site-level fuzzy search settings group: an on/off switch plus two integers tied to
 * that switch through SettingsFieldDependency. Each property reads through GetValue and is
 * virtual, and its allowed range is declared in its attribute.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;

namespace Jalnotec.Search.Shared.SystemSettings
{
    [SettingsGroup(PrimaryGroupName = "Search", Label = "Shared Fuzzy Search", SortOrder = 2)]
    public class FuzzySearchSettings : BaseSettingsGroup
    {
        [SettingsField(DisplayName = "Fuzzy Search",
            Description = "If On, fuzzy search is enabled on the site.",
            IsGlobal = false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool Enabled => GetValue(true);

        /// <summary>
        /// Passes 1 to GetValue, inside the declared range of 1 to 2.
        /// </summary>
        [SettingsField(DisplayName = "Max Edits",
            Description = "The maximum number of character edits that can be made to a search string to return a match.  This can be either a character swapped for a different character or a character being added or removed.",
            MinValue = 1,
            MaxValue = 2,
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(FuzzySearchSettings), nameof(Enabled), "true", true)]
        public virtual int MaxEdits => GetValue(1);

        /// <summary>
        /// Passes 2, the smallest value the description says avoids performance issues, within the
        /// range of 1 to 10.
        /// </summary>
        [SettingsField(DisplayName = "Prefix Length",
            Description = "The number of initial characters that must match and will not be fuzzified.  A value below 2 will result in performance issues.",
            MinValue = 1,
            MaxValue = 10,
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(FuzzySearchSettings), nameof(Enabled), "true", true)]
        public virtual int PrefixLength => GetValue(2);
   }
}
