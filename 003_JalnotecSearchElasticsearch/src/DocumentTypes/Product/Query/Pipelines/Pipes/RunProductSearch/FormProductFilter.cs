/*
 * Fills result.FormProductFilterResult by handing the site context, the search parameter and the
 * result's query builder to the product search pipeline's FormProductFilter. Later pipes, such as
 * the category aggregation, read their filters from it.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class FormProductFilter : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        private IProductSearchPipeline productSearchPipeline;

        public FormProductFilter(IProductSearchPipeline productSearchPipeline)
        {
            this.productSearchPipeline = productSearchPipeline;
        }

        public int Order => 1000;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // IncludeProductsWithoutCategory falls back to false when ProductSearchParameter is
            // null, but the constructor still receives that possibly null parameter.
            result.FormProductFilterResult = this.productSearchPipeline.FormProductFilter(
                new FormProductFilterParameter(parameter.SiteContext, parameter.ProductSearchParameter)
                {
                    ElasticsearchQueryBuilder = result.ElasticsearchQueryBuilder,
                    IncludeProductsWithoutCategory = parameter.ProductSearchParameter?.IncludeProductsWithoutCategory ?? false
                });
            return result;
        }
    }
}
