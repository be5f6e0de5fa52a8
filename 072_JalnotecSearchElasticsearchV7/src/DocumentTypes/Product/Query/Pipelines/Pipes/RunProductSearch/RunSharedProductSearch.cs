/*
 * Second pipe of the product search pipeline: it maps the Elasticsearch-specific parameter, and
 * the objects set by the Order 100 pipe, into one shared search parameter. It then runs the shared
 * product search and keeps the product results. It needs the earlier pipe to have filled the
 * result, because it reads IndexType, both flags, the client, query builder, mapper and facet
 * processor from it.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Results;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class RunSharedProductSearch : IPipe<RunElasticsearchProductSearchParameter, RunElasticsearchProductSearchResult>, IMultiInstanceDependency, IDependency, IExtension
    {
        #region Constructors and Destructors

        public RunSharedProductSearch(IProductSearchPipeline productSearchPipeline)
        {
            this.productSearchPipeline = productSearchPipeline;
        }

        #endregion

        #region Public Methods and Operators

        public int Order => 200;

        public RunElasticsearchProductSearchResult Execute(IUnitOfWork unitOfWork, RunElasticsearchProductSearchParameter parameter, RunElasticsearchProductSearchResult result)
        {
            // The first six arguments come from the caller's parameter and the last seven from the
            // result, in the order the shared constructor takes them. The two facet limits arrive
            // with their defaults of 1000000 and 20 unless a caller changed them.
            RunProductSearchResult runProductSearchResult = this.productSearchPipeline.RunProductSearch(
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
                    result.SearchProductMapper,
                    result.ProductSearchFacetProcessor));

            PipelineHelper.VerifyResults(runProductSearchResult);

            // Only ProductSearchResult is copied from the shared result.
            result.ProductSearchResult = runProductSearchResult.ProductSearchResult;

            return result;
        }

        #endregion

        #region Fields

        private IProductSearchPipeline productSearchPipeline;

        #endregion
    }
}
