/*
 * Second pipe of the product facet search pipeline: it calls the shared facet search with the
 * caller's site context and facet parameter. It adds the index type, client, query builder and
 * facet processor that the Order 100 pipe left on the result, then keeps only the facet results.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Results;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class RunSharedProductFacetSearch : IPipe<RunElasticsearchProductFacetSearchParameter, RunElasticsearchProductFacetSearchResult>, IMultiInstanceDependency, IDependency, IExtension
    {
        #region Constructors and Destructors

        public RunSharedProductFacetSearch(IProductSearchPipeline productSearchPipeline)
        {
            this.productSearchPipeline = productSearchPipeline;
        }

        #endregion

        #region Public Methods and Operators

        public int Order => 200;

        public RunElasticsearchProductFacetSearchResult Execute(IUnitOfWork unitOfWork, RunElasticsearchProductFacetSearchParameter parameter, RunElasticsearchProductFacetSearchResult result)
        {
            // Parameter values come first and result values after, matching the order of the
            // shared parameter's constructor. If the first pipe did not run, the nulls are passed
            // on unchanged.
            var runprodfacet = this.productSearchPipeline.RunProductFacetSearch(new RunProductFacetSearchParameter(parameter.SiteContext, parameter.ProductFacetSearchParameter, result.IndexType, result.SearchClient, result.SearchQueryBuilder, result.ProductSearchFacetProcessor));
            PipelineHelper.VerifyResults(runprodfacet);

            // Only ProductFacetSearchResult is copied; the property stays null until this line
            // sets it.
            result.ProductFacetSearchResult = runprodfacet.ProductFacetSearchResult;

            return result;
        }

        #endregion

        #region Fields

        private IProductSearchPipeline productSearchPipeline;

        #endregion
    }
}
