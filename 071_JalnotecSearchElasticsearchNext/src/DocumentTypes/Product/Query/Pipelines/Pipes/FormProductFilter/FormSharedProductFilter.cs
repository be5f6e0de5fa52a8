/*
 * Forms the product filter by delegating to the shared search library's product search pipeline.
 * It wraps the site context, search parameter, query builder and the two filter flags in that
 * pipeline's parameter. The query builder is read from the result, not from the parameter, so
 * InitializeElasticsearchSearchProperties (Order 100) must already have stored it; this pipe runs
 * at Order 200.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
    public sealed class FormSharedProductFilter : IPipe<FormElasticsearchProductFilterParameter, FormElasticsearchProductFilterResult>
    {
        private readonly Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.IProductSearchPipeline productSearchPipeline;

        public FormSharedProductFilter(Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.IProductSearchPipeline productSearchPipeline)
        {
            this.productSearchPipeline = productSearchPipeline;
        }

        public int Order => 200;

        public FormElasticsearchProductFilterResult Execute(
            IUnitOfWork unitOfWork,
            FormElasticsearchProductFilterParameter parameter,
            FormElasticsearchProductFilterResult result)
        {
            // parameter.ElasticsearchQueryBuilder is not read here; the builder passed on is
            // result.SearchQueryBuilder.
            var searchResult = this.productSearchPipeline.FormProductFilter(new FormProductFilterParameter(parameter.SiteContext, parameter.ProductSearchParameter)
            {
                SearchQueryBuilder = result.SearchQueryBuilder,
                FormRestrictionGroupFilter = parameter.FormRestrictionGroupFilter,
                IncludeProductsWithoutCategory = parameter.IncludeProductsWithoutCategory
            });

            // The shared result goes through PipelineHelper.VerifyResults before it is attached to
            // this pipeline's result.
            PipelineHelper.VerifyResults(searchResult);

            // The whole shared result object is kept, whereas the brand, facet and product search
            // pipes each copy one member of theirs.
            result.FormProductFilterResult = searchResult;

            return result;
        }
    }
}
