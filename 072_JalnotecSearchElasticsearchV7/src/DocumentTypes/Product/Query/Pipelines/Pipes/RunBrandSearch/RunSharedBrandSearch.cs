/*
 * Second pipe of the brand search pipeline: it runs the shared brand search with the caller's
 * inputs and the Elasticsearch objects that the Order 100 pipe placed on the result, then copies
 * the brand results back. If that earlier pipe has not run, IndexType, SearchClient and
 * SearchQueryBuilder are still null when they are forwarded.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Pipes.RunBrandSearch
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Results;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class RunSharedBrandSearch : IPipe<RunElasticsearchBrandSearchParameter, RunElasticsearchBrandSearchResult>, IMultiInstanceDependency, IDependency, IExtension
    {
        #region Constructors and Destructors

        public RunSharedBrandSearch(IProductSearchPipeline productSearchPipeline)
        {
            this.productSearchPipeline = productSearchPipeline;
        }

        #endregion

        #region Public Methods and Operators

        public int Order => 200;

        public RunElasticsearchBrandSearchResult Execute(IUnitOfWork unitOfWork, RunElasticsearchBrandSearchParameter parameter, RunElasticsearchBrandSearchResult result)
        {
            // Criteria, limit and product-lines flag come from the parameter. Index type, client
            // and query builder come from the result, in the order the shared parameter's
            // constructor takes them.
            var runResult = this.productSearchPipeline.RunBrandSearch(
                new RunBrandSearchParameter(
                    parameter.SiteContext,
                    parameter.Criteria,
                    parameter.MaximumNumber,
                    parameter.ProductLinesEnabled,
                    result.IndexType,
                    result.SearchClient,
                    result.SearchQueryBuilder));

            PipelineHelper.VerifyResults(runResult);

            // Only BrandSearchResult is copied, and it replaces the empty instance the result
            // starts with.
            result.BrandSearchResult = runResult.BrandSearchResult;

            return result;
        }

        #endregion

        #region Fields

        private IProductSearchPipeline productSearchPipeline;

        #endregion
    }
}
