/*
 * Fills a Google Cloud Retail product-search result with the index type and with the search
 * client, query builder, product mapper and facet processor injected into this pipe.
 * RunGoogleCloudRetailProductSearch, with Order 200, reads these same properties back from the
 * result and passes them into the shared search pipeline, so this pipe has to run before it.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query;

namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class InitializeGoogleCloudRetailSearchSearchProperties : IPipe<RunGoogleCloudRetailProductSearchParameter, RunGoogleCloudRetailProductSearchResult>
    {
        private readonly IGoogleCloudRetailSharedSearchClient _searchClient;
        private readonly IGoogleCloudRetailSearchQueryBuilder _searchQueryBuilder;
        private readonly IGoogleCloudRetailSharedSearchProductMapper _productMapper;

        private readonly ProductSearchFacetProcessor _productSearchFacetProcessor;
        public InitializeGoogleCloudRetailSearchSearchProperties(IGoogleCloudRetailSharedSearchClient searchClient, IGoogleCloudRetailSearchQueryBuilder searchQueryBuilder, IGoogleCloudRetailSharedSearchProductMapper productMapper, ProductSearchFacetProcessor productSearchFacetProcessor)
        {
            _searchClient = searchClient;
            _searchQueryBuilder = searchQueryBuilder;
            _productMapper = productMapper;
            _productSearchFacetProcessor = productSearchFacetProcessor;
        }


        /// <summary>
        /// Kept below the 200 of RunGoogleCloudRetailProductSearch, which consumes the values set
        /// here.
        /// </summary>
        public int Order => 100;

        public RunGoogleCloudRetailProductSearchResult Execute(IUnitOfWork unitOfWork, RunGoogleCloudRetailProductSearchParameter parameter, RunGoogleCloudRetailProductSearchResult result)
        {
            // Only assigns properties and returns the same result object; the parameter and unit
            // of work are not read.
            result.IndexType = typeof(GoogleCloudRetailSearchProduct);
            result.SearchClient = _searchClient;
            result.SearchQueryBuilder = _searchQueryBuilder;
            result.SharedSearchProductMapper = _productMapper;
            result.ProductSearchFacetProcessor = _productSearchFacetProcessor;
            return result;
        }
    }
}
