/*
 * Builds the product filter for a facet search. It makes a product search parameter that holds
 * only a website id, then passes it with the query builder already stored on the result to the
 * product search pipeline's FormProductFilter step. The returned filter result is stored on the
 * facet search result for later pipes.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Attributes;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    [DependencyName(nameof(FormProductFilter))]
    public sealed class FormProductFilter : IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>
    {
        private readonly IProductSearchPipeline productSearchPipeline;

        public FormProductFilter(IProductSearchPipeline productSearchPipeline)
        {
            this.productSearchPipeline = productSearchPipeline;
        }

        /// <summary>
        /// Order 200 runs this after InitializeSearchProperties (100), which puts
        /// ElasticsearchQueryBuilder on the result that is handed on below.
        /// </summary>
        public int Order => 200;

        public RunProductFacetSearchResult Execute(IUnitOfWork unitOfWork, RunProductFacetSearchParameter parameter, RunProductFacetSearchResult result)
        {
            var productSearchParameter = new ProductSearchParameter
            {
                WebSiteId = parameter.ProductFacetSearchParameter.WebsiteId ?? parameter.SiteContext.WebsiteDto.Id,
            };

            result.FormProductFilterResult = this.productSearchPipeline.FormProductFilter(
                new FormProductFilterParameter(parameter.SiteContext, productSearchParameter)
                {
                    ElasticsearchQueryBuilder = result.ElasticsearchQueryBuilder,
                });

            return result;
        }
    }
}
