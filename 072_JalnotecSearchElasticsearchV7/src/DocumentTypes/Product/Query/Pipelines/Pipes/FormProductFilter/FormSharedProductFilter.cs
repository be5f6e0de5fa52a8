/*
 * Second pipe of the product filter pipeline: it builds the filter by delegating to the shared
 * product search pipeline. It reads the query builder that the Order 100 pipe left on the result,
 * so it depends on that pipe running first. It then stores the shared result back on the same
 * result object.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Results;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class FormSharedProductFilter : IPipe<FormElasticsearchProductFilterParameter, FormElasticsearchProductFilterResult>, IMultiInstanceDependency, IDependency, IExtension
    {
        #region Constructors and Destructors

        public FormSharedProductFilter(IProductSearchPipeline productSearchPipeline)
        {
            this.productSearchPipeline = productSearchPipeline;
        }

        #endregion

        #region Public Methods and Operators

        public int Order => 200;

        public FormElasticsearchProductFilterResult Execute(IUnitOfWork unitOfWork, FormElasticsearchProductFilterParameter parameter, FormElasticsearchProductFilterResult result)
        {
            // The shared parameter gets the site context and search parameter through its
            // constructor, and the query builder and both flags through its initializer. The
            // shared filter is therefore formed with the Elasticsearch query builder taken from
            // the result.
            FormProductFilterResult formProductFilterResult = this.productSearchPipeline.FormProductFilter(
                new FormProductFilterParameter(
                    parameter.SiteContext,
                    parameter.ProductSearchParameter)
                {
                    SearchQueryBuilder = result.SearchQueryBuilder,
                    FormRestrictionGroupFilter = parameter.FormRestrictionGroupFilter,
                    IncludeProductsWithoutCategory = parameter.IncludeProductsWithoutCategory
                });

            // The shared result goes through PipelineHelper.VerifyResults first, so it is attached
            // to this pipeline's result only after that call returns.
            PipelineHelper.VerifyResults(formProductFilterResult);

            result.FormProductFilterResult = formProductFilterResult;

            return result;
        }

        #endregion

        #region Fields

        private IProductSearchPipeline productSearchPipeline;

        #endregion
    }
}
