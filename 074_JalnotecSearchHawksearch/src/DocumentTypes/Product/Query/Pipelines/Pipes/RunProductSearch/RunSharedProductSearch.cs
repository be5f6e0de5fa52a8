/*
 * Hands a Hawksearch product search to the shared product search pipeline. The request fields come
 * from the parameter. The index type, the n-gram and product-number tiebreaker flags, the client,
 * the query builder and the mapper come from the result filled by the pipe at Order 100. The
 * shared pipeline's result is verified, and its product results are copied back.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class RunSharedProductSearch : IPipe<RunHawksearchProductSearchParameter, RunHawksearchProductSearchResult>
    {
        private readonly IProductSearchPipeline productSearchPipeline;

        public RunSharedProductSearch(IProductSearchPipeline productSearchPipeline)
        {
            this.productSearchPipeline = productSearchPipeline;
        }

        /// <summary>
        /// Order 200 requires the initializing pipe at 100 to have set the values read from the
        /// result below.
        /// </summary>
        public int Order => 200;

        public RunHawksearchProductSearchResult Execute(IUnitOfWork unitOfWork, RunHawksearchProductSearchParameter parameter, RunHawksearchProductSearchResult result)
        {
            var searchParameter = new RunProductSearchParameter(
                parameter.SiteContext,
                parameter.ProductSearchParameter,
                parameter.IsAutocomplete,
                parameter.SortOptions,
                parameter.MaximumCategoryFacets,
                parameter.MaximumPriceFacets,
                result.IndexType,
                result.EnableNgram,
                result.EnableProductNumberTiebreaker,
                result.SearchClient,
                result.SearchQueryBuilder,
                result.SearchProductMapper);

            var searchResult = this.productSearchPipeline.RunProductSearch(searchParameter);
            // The shared result is checked before its ProductSearchResult is taken.
            PipelineHelper.VerifyResults(searchResult);

            // The whole ProductSearchResult object is replaced with the one from the shared
            // search, not merged into it.
            result.ProductSearchResult = searchResult.ProductSearchResult;

            return result;
        }
    }
}
