/*
 * Holds the working state for forming the restriction group filter. It carries a queryable of the
 * website's restriction groups and a Guid-to-string map of them. It also carries Guid sets of
 * customer, show-only, show and hide group ids, plus the visibility filters and sub-filters built
 * from them. Sets and lists start empty so pipes can add to them at once, while
 * RestrictionGroupFilter starts null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results
{
    public class FormRestrictionGroupFilterResult : PipeResultBase
    {
        public IQueryable<RestrictionGroup> WebsiteRestrictionGroupQuery { get; set; }
        public Dictionary<Guid, string> WebsiteRestrictionGroups { get; set; } = new Dictionary<Guid, string>();

        /// <summary>
        /// Because these are HashSets, each group id is held once even if it is added more than
        /// once.
        /// </summary>
        public HashSet<Guid> CustomerRestrictionGroupIds { get; set; } = new HashSet<Guid>();
        public HashSet<Guid> ShowOnlyRestrictionGroupIds { get; set; } = new HashSet<Guid>();
        public HashSet<Guid> ShowRestrictionGroupIds { get; set; } = new HashSet<Guid>();
        public HashSet<Guid> HideRestrictionGroupIds { get; set; } = new HashSet<Guid>();

        public List<QueryContainer> DefaultVisibilityFilters { get; set; } = new List<QueryContainer>();
        public QueryContainer ShowOnlySubFilter { get; set; }
        public QueryContainer ShowSubFilter { get; set; }
        public QueryContainer HideSubFilter { get; set; }
        public QueryContainer RestrictionGroupFilter { get; set; } = null;
        public List<QueryContainer> SubFilters { get; set; } = new List<QueryContainer>();
    }
}
