/*
 * Builds the standard product filter for the current website by handing off to the product search
 * pipeline, and stores what it returns in FormProductFilterResult. This pipe runs at order 200,
 * ahead of the field, query and filter pipes of the brand search.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunBrandSearch
{
    public sealed class FormProductFilter : IPipe<RunBrandSearchParameter, RunBrandSearchResult>
    {
        /// <summary>
        /// Supplied through the constructor; this is the pipeline whose FormProductFilter call does
        /// all of the work.
        /// </summary>
        private readonly IProductSearchPipeline _productSearchPipeline;

        public FormProductFilter(IProductSearchPipeline productSearchPipeline)
        {
            _productSearchPipeline = productSearchPipeline;
        }

        public int Order => 200;

        public RunBrandSearchResult Execute(IUnitOfWork unitOfWork, RunBrandSearchParameter parameter, RunBrandSearchResult result)
        {
            // Only the website id is set on the product search parameter; every other option keeps
            // the default that the parameter type gives it.
            var productSearchParameter = new ProductSearchParameter
            {
                WebSiteId = parameter.SiteContext.WebsiteDto.Id
            };

            // The brand search's own query builder is passed along, so the product filter is built
            // by the same builder instance as the brand queries.
            result.FormProductFilterResult = _productSearchPipeline.FormProductFilter(new FormProductFilterParameter(parameter.SiteContext, productSearchParameter)
            {
                ElasticsearchQueryBuilder = result.ElasticsearchQueryBuilder
            });

            return result;
        }
    }
}
