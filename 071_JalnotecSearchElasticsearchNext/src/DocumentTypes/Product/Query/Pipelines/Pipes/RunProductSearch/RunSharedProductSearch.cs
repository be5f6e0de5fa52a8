/*
 * Runs the product search through the shared search library's product search pipeline. It merges
 * the request inputs from the parameter with the client, query builder, mapper, index type and
 * feature flags that the Order 100 initialization pipe stored on the result. The injected facet
 * processor is passed last. The shared result is verified, and only its ProductSearchResult is
 * copied back.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Shared.DocumentTypes.Product;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class RunSharedProductSearch : IPipe<RunElasticsearchProductSearchParameter, RunElasticsearchProductSearchResult>
    {
        private readonly Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.IProductSearchPipeline productSearchPipeline;
        private readonly IProductSearchFacetProcessor productSearchFacetProcessor;

        public RunSharedProductSearch(Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.IProductSearchPipeline productSearchPipeline, IProductSearchFacetProcessor productSearchFacetProcessor)
        {
            this.productSearchPipeline = productSearchPipeline;
            this.productSearchFacetProcessor = productSearchFacetProcessor;
        }

        public int Order => 200;

        public RunElasticsearchProductSearchResult Execute(
            IUnitOfWork unitOfWork,
            RunElasticsearchProductSearchParameter parameter,
            RunElasticsearchProductSearchResult result)
        {
            // The argument order must match the shared parameter's constructor: first the request
            // values, then the facet limits, then the values set by the initialization pipe. The
            // mapper is typed as IElasticsearchProductMapper on the result and is cast to
            // ISearchProductMapper. If the stored object does not implement that interface, the
            // cast throws InvalidCastException; a null mapper passes through as null.
            RunProductSearchResult searchResult = this.productSearchPipeline.RunProductSearch(
                new RunProductSearchParameter(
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
                    (ISearchProductMapper)result.SearchProductMapper,
                    this.productSearchFacetProcessor));

            PipelineHelper.VerifyResults(searchResult);

            result.ProductSearchResult = searchResult.ProductSearchResult;

            return result;
        }
    }
}
