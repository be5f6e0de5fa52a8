/*
 * Options for an index rebuild; the nullable flags let a caller leave a choice unset (null)
 * instead of forcing true or false.
 */
namespace Jalnotec.Core.Plugins.Integration
{
    public class RebuildIndexOptions
    {
        public string IndexType { get; set; } = string.Empty;

        public bool? RebuildRestrictionGroups { get; set; }

        public bool? RebuildDynamicCategories { get; set; }

        public bool? RebuildProductBadges { get; set; }

        public bool IsPartial { get; set; }
    }
}
