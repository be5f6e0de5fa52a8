/*
 * Holds the state passed between the facet-search pipes. The index type, client and query builder
 * are typed as the general search interfaces, and the facet result comes back from the shared
 * search.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Shared;
using System;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Results
{
    public class RunHawksearchProductFacetSearchResult : PipeResultBase
    {
        public Type IndexType { get; set; }
        public ISearchClient SearchClient { get; set; }
        public ISearchQueryBuilder SearchQueryBuilder { get; set; }
        public ProductFacetSearchResult ProductFacetSearchResult { get; set; }
    }
}
