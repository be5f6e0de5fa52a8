/*
 * Runs a product facet search through the shared product search pipeline on behalf of the
 * Hawksearch facet pipeline. It builds a shared parameter from the request's site context and
 * facet parameter plus the index type, client and query builder set earlier on the result. It then
 * verifies the shared result and copies its facet results back.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    public sealed class RunSharedProductFacetSearch : IPipe<RunHawksearchProductFacetSearchParameter, RunHawksearchProductFacetSearchResult>
    {
        private readonly IProductSearchPipeline productSearchPipeline;

        public RunSharedProductFacetSearch(IProductSearchPipeline productSearchPipeline)
        {
            this.productSearchPipeline = productSearchPipeline;
        }

        /// <summary>
        /// Must come after the initializing pipe at Order 100, which supplies the index type,
        /// client and query builder read here.
        /// </summary>
        public int Order => 200;

        public RunHawksearchProductFacetSearchResult Execute(IUnitOfWork unitOfWork, RunHawksearchProductFacetSearchParameter parameter, RunHawksearchProductFacetSearchResult result)
        {
            var searchParameter = new RunProductFacetSearchParameter(
                parameter.SiteContext,
                parameter.ProductFacetSearchParameter,
                result.IndexType,
                result.SearchClient,
                result.SearchQueryBuilder);

            var searchResult = this.productSearchPipeline.RunProductFacetSearch(searchParameter);
            // The shared result is checked before ProductFacetSearchResult is read from it.
            PipelineHelper.VerifyResults(searchResult);

            result.ProductFacetSearchResult = searchResult.ProductFacetSearchResult;

            return result;
        }
    }
}
