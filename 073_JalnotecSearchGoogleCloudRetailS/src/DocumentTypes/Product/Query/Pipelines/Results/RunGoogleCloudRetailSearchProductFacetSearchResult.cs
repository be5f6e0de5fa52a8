/*
 * State passed between the pipes of a product facet search, started empty by
 * RunProductFacetSearch. The provider's GetProductFacets returns ProductFacetSearchResult from it,
 * or a new empty one when it is null.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Shared;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query;
using System;

namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Results
{
    public class RunGoogleCloudRetailSearchProductFacetSearchResult : PipeResultBase
    {
        public Type IndexType { get; set; }

        public ISearchClient SearchClient { get; set; }

        public ISearchQueryBuilder SearchQueryBuilder { get; set; }

        public ProductFacetSearchResult ProductFacetSearchResult { get; set; }

        public IProductSearchFacetProcessor ProductSearchFacetProcessor { get; set; }
        
    }
}
