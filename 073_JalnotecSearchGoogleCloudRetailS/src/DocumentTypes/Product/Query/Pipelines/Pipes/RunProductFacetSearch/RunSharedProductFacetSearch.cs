/*
 * Runs the shared product facet search with the Google Cloud Retail pieces and copies its facet
 * result back. The site context and facet-search parameter come from the parameter. The index
 * type, client, query builder and facet processor come from the result, so it relies on
 * InitializeGoogleRetailSearchSearchProperties having filled those first.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;

namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    public sealed class RunSharedProductFacetSearch : IPipe<RunGoogleCloudRetailSearchProductFacetSearchParameter, RunGoogleCloudRetailSearchProductFacetSearchResult>
    {
        private readonly Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.IProductSearchPipeline productSearchPipeline;

        public RunSharedProductFacetSearch(Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.IProductSearchPipeline productSearchPipeline)
        {
            this.productSearchPipeline = productSearchPipeline;
        }

        public int Order => 200;

        public RunGoogleCloudRetailSearchProductFacetSearchResult Execute(IUnitOfWork unitOfWork, RunGoogleCloudRetailSearchProductFacetSearchParameter parameter, RunGoogleCloudRetailSearchProductFacetSearchResult result)
        {
            // The constructor arguments are positional, so their order has to match the
            // RunProductFacetSearchParameter constructor.
            var runProductFacetSearchResult = productSearchPipeline.RunProductFacetSearch(new RunProductFacetSearchParameter(parameter.SiteContext, parameter.ProductFacetSearchParameter, result.IndexType, result.SearchClient, result.SearchQueryBuilder, result.ProductSearchFacetProcessor));

            PipelineHelper.VerifyResults(runProductFacetSearchResult);

            // The shared result is checked before use. Only ProductFacetSearchResult is copied
            // across; other values on the shared result are not kept.
            result.ProductFacetSearchResult = runProductFacetSearchResult.ProductFacetSearchResult;

            return result;
        }
    }
}
