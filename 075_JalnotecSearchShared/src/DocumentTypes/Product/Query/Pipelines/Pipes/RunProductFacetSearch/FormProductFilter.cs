/*
 * Builds the product filter for a facet search and stores it on the facet result for later pipes.
 * It makes a ProductSearchParameter that carries only a website id. It passes that, the site
 * context and the result's query builder to the product search pipeline's FormProductFilter, and
 * keeps the return value in FormProductFilterResult. It reads result.SearchQueryBuilder, which
 * InitializeSearchProperties (Order 100) copies from the parameter, so that pipe has to run first.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Core.BootStrapper;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    [Dependency(typeof(IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>), Key = "FormProductFilter", Priority = 1)]
    public sealed class FormProductFilter : IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>
    {
        private readonly IProductSearchPipeline _productSearchPipeline;

        public FormProductFilter(IProductSearchPipeline productSearchPipeline)
        {
            _productSearchPipeline = productSearchPipeline;
        }

        /// <summary>
        /// Order 200 sits between InitializeSearchProperties (100) and FormQuery (300).
        /// </summary>
        public int Order { get { return 200; } }

        public RunProductFacetSearchResult Execute(IUnitOfWork unitOfWork, RunProductFacetSearchParameter parameter, RunProductFacetSearchResult result)
        {
            // An explicit website id on the facet request wins; when it is null, the current
            // site's id from the site context is used.
            var productSearchParameter = new ProductSearchParameter
            {
                WebSiteId = parameter.ProductFacetSearchParameter.WebsiteId ?? parameter.SiteContext.WebsiteDto.Id
            };

            result.FormProductFilterResult = _productSearchPipeline.FormProductFilter(
                new Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters.FormProductFilterParameter(parameter.SiteContext, productSearchParameter)
                {
                    SearchQueryBuilder = result.SearchQueryBuilder
                });
            
            return result;
        }
    }
}
