/*
 * Carries the product facet search pipeline's state: the index type, client, query builder and
 * facet processor set by the first pipe, then the facet results stored by the second. The client
 * and builder use the general search interfaces rather than the Elasticsearch ones.
 */
using System;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Shared;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query;

namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Results
{
    public class RunElasticsearchProductFacetSearchResult : PipeResultBase
    {
        public Type IndexType { get; set; }

        public ISearchClient SearchClient { get; set; }

        public ISearchQueryBuilder SearchQueryBuilder { get; set; }

        public ProductFacetSearchResult ProductFacetSearchResult { get; set; }

        public IProductSearchFacetProcessor ProductSearchFacetProcessor { get; set; }
    }
}
