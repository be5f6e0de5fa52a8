/*
 * Holds a product's name, its default and actual visibility, and the restriction groups it
 * matched. The group list starts empty, not null.
 */
using System.Collections.Generic;

namespace Jalnotec.Core.Plugins.RulesEngine
{
    public class ProductRestrictionsValidationResult
    {
        public string Name { get; set; }
        public string DefaultVisibility { get; set; }
        public string ActualVisibility { get; set; }
        public List<RestrictionGroupDto> MatchedRestrictionGroups { get; set; } = new List<RestrictionGroupDto>();
    }
}
