/*
 * Carries the facet search pipeline's state from the initialization pipe to
 * RunSharedProductFacetSearch, which also stores the facet search outcome here.
 */
using System;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Shared;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Results
{
    public class RunElasticsearchProductFacetSearchResult : PipeResultBase
    {
        public Type IndexType { get; set; }

        public ISearchClient SearchClient { get; set; }

        public ISearchQueryBuilder SearchQueryBuilder { get; set; }

        public ProductFacetSearchResult ProductFacetSearchResult { get; set; }
    }
}
