/*
 * Runs the product facet search through the shared search library's product search pipeline. The
 * site context and facet search parameter come from this pipeline's parameter. The index type,
 * client and query builder come from the result filled at Order 100, and the injected facet
 * processor is passed as the last argument. Only the ProductFacetSearchResult of the verified
 * shared result is copied back.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    public sealed class RunSharedProductFacetSearch : IPipe<RunElasticsearchProductFacetSearchParameter, RunElasticsearchProductFacetSearchResult>
    {
        private readonly Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.IProductSearchPipeline productSearchPipeline;
        private readonly IProductSearchFacetProcessor productSearchFacetProcessor;

        public RunSharedProductFacetSearch(Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.IProductSearchPipeline productSearchPipeline, IProductSearchFacetProcessor productSearchFacetProcessor)
        {
            this.productSearchPipeline = productSearchPipeline;
            this.productSearchFacetProcessor = productSearchFacetProcessor;
        }

        /// <summary>
        /// Order 200 places this pipe after the initialization pipe, whose three result fields it
        /// reads.
        /// </summary>
        public int Order => 200;

        public RunElasticsearchProductFacetSearchResult Execute(
            IUnitOfWork unitOfWork,
            RunElasticsearchProductFacetSearchParameter parameter,
            RunElasticsearchProductFacetSearchResult result)
        {
            RunProductFacetSearchResult searchResult = this.productSearchPipeline.RunProductFacetSearch(
                new RunProductFacetSearchParameter(
                    parameter.SiteContext,
                    parameter.ProductFacetSearchParameter,
                    result.IndexType,
                    result.SearchClient,
                    result.SearchQueryBuilder,
                    this.productSearchFacetProcessor));

            // The facet result is copied only after PipelineHelper.VerifyResults has returned for
            // the shared result.
            PipelineHelper.VerifyResults(searchResult);

            result.ProductFacetSearchResult = searchResult.ProductFacetSearchResult;

            return result;
        }
    }
}
