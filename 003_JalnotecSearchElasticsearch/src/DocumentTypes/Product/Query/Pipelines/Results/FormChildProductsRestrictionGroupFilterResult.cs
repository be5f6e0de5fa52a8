/*
 * Holds the query pieces for restricting child products by restriction group: a default visibility
 * filter, show-only, show and hide sub-filters, a sub-filter list that starts empty, and a
 * restriction group filter that starts null.
 */
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Pipelines;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results
{
    public class FormChildProductsRestrictionGroupFilterResult : PipeResultBase
    {
        public QueryContainer DefaultVisibilityFilter { get; set; }
        public QueryContainer ShowOnlySubFilter { get; set; }
        public QueryContainer ShowSubFilter { get; set; }
        public QueryContainer HideSubFilter { get; set; }
        public QueryContainer RestrictionGroupFilter { get; set; } = null;
        public List<QueryContainer> SubFilters { get; set; } = new List<QueryContainer>();
    }
}
