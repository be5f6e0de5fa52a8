namespace Jalnotec.Plugins.RulesEngines
{
    using Jalnotec.Data.Entities;

    /// <summary>
    /// The display types that a restriction group stores as text in DisplayType: the names of
    /// RestrictionGroup.RestrictionGroupDisplayType.
    /// </summary>
    public static class RestrictionGroupCustomerDisplayType
    {
        public const string Hide = nameof(RestrictionGroup.RestrictionGroupDisplayType.Hide);

        public const string Show = nameof(RestrictionGroup.RestrictionGroupDisplayType.Show);

        public const string ShowOnly = nameof(RestrictionGroup.RestrictionGroupDisplayType.ShowOnly);
    }
}
