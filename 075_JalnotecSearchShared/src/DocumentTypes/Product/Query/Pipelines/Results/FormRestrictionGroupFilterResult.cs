/*
 * Holds state for forming a restriction group filter. It carries a query over the website's
 * restriction groups, a map from group id to string, sets of customer, show-only, show and hide
 * group ids, the sub-queries built from them, and the final filter. The collections start empty,
 * while the query, sub-filters and final filter start null.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public class FormRestrictionGroupFilterResult : PipeResultBase
    {
        public List<SearchQuery> DefaultVisibilityFilters { get; set; } = new List<SearchQuery>();

        /// <summary>
        /// Kept as an IQueryable, so it stays an unexecuted query until something enumerates it.
        /// </summary>
        public IQueryable<RestrictionGroup> WebsiteRestrictionGroupQuery { get; set; }

        public Dictionary<Guid, string> WebsiteRestrictionGroups { get; set; } = new Dictionary<Guid, string>();

        /// <summary>
        /// Because these are HashSets, adding an id that is already present leaves the set
        /// unchanged, so each group id appears once.
        /// </summary>
        public HashSet<Guid> CustomerRestrictionGroupIds { get; set; } = new HashSet<Guid>();

        public HashSet<Guid> ShowOnlyRestrictionGroupIds { get; set; } = new HashSet<Guid>();

        public HashSet<Guid> ShowRestrictionGroupIds { get; set; } = new HashSet<Guid>();

        public HashSet<Guid> HideRestrictionGroupIds { get; set; } = new HashSet<Guid>();

        public SearchQuery ShowOnlySubFilter { get; set; }

        public SearchQuery ShowSubFilter { get; set; }

        public SearchQuery HideSubFilter { get; set; }

        /// <summary>
        /// Starts empty, ready to collect sub-filters.
        /// </summary>
        public List<SearchQuery> SubFilters { get; set; } = new List<SearchQuery>();

        public SearchQuery RestrictionGroupFilter { get; set; }
    }
}
