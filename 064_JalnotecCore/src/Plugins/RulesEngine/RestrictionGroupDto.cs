/*
 * Data carrier for one restriction group in MatchedRestrictionGroups, holding its identity,
 * display text and two flags.
 */
using System;

namespace Jalnotec.Core.Plugins.RulesEngine
{
    public class RestrictionGroupDto
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string DisplayType { get; set; }
        public bool HasProduct { get; set; }
        public bool Active { get; set; }
    }
}
