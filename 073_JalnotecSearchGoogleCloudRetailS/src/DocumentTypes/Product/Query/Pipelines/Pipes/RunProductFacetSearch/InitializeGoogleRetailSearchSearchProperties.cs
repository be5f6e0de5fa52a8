/*
 * Prepares the facet-search result with what the shared facet search needs: the index type, search
 * client, query builder and facet processor, all held by this pipe. RunSharedProductFacetSearch
 * reads these four values from the result and passes them into the shared
 * RunProductFacetSearchParameter, so they must be set before it runs.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query;

namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    public sealed class InitializeGoogleRetailSearchSearchProperties : IPipe<RunGoogleCloudRetailSearchProductFacetSearchParameter, RunGoogleCloudRetailSearchProductFacetSearchResult>
    {
        private readonly IGoogleCloudRetailSharedSearchClient SearchClient;
        private readonly IGoogleCloudRetailSearchQueryBuilder SearchQueryBuilder;
        private readonly ProductSearchFacetProcessor ProductSearchFacetProcessor;

        public InitializeGoogleRetailSearchSearchProperties(IGoogleCloudRetailSharedSearchClient searchClient, IGoogleCloudRetailSearchQueryBuilder searchQueryBuilder, ProductSearchFacetProcessor productSearchFacetProcessor)
        {
            SearchClient = searchClient;
            SearchQueryBuilder = searchQueryBuilder;
            ProductSearchFacetProcessor = productSearchFacetProcessor;
        }

        /// <summary>
        /// This is lower than the 200 of RunSharedProductFacetSearch, which reads the values
        /// assigned below.
        /// </summary>
        public int Order => 100;

        public RunGoogleCloudRetailSearchProductFacetSearchResult Execute(IUnitOfWork unitOfWork, RunGoogleCloudRetailSearchProductFacetSearchParameter parameter, RunGoogleCloudRetailSearchProductFacetSearchResult result)
        {
            // The index type is fixed to GoogleCloudRetailSearchProduct and the parameter is not
            // read. Every request therefore gets the same client, builder and processor instances
            // injected into this pipe.
            result.IndexType = typeof(GoogleCloudRetailSearchProduct);
            result.SearchClient = SearchClient;
            result.SearchQueryBuilder = SearchQueryBuilder;
            result.ProductSearchFacetProcessor = ProductSearchFacetProcessor;
            return result;
        }
    }
}
