/*
 * Asks the product search pipeline to build the product filter for the current site. It passes
 * this search's query builder, so the filter is built with the same builder as the brand query.
 * The outcome is kept in result.FormProductFilterResult.
 */
#nullable disable
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunBrandSearch
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class FormProductFilter : IPipe<RunBrandSearchParameter, RunBrandSearchResult>
    {
        private readonly IProductSearchPipeline _productSearchPipeline;

        public FormProductFilter(IProductSearchPipeline productSearchPipeline)
        {
            _productSearchPipeline = productSearchPipeline;
        }

        public int Order
        {
            get
            {
                return 200;
            }
        }

        public RunBrandSearchResult Execute(IUnitOfWork unitOfWork, RunBrandSearchParameter parameter, RunBrandSearchResult result)
        {
            // Only the website id is set, so the product filter is built from site context rather
            // than from the user's search criteria.
            var productSearchParameter = new ProductSearchParameter
            {
                WebSiteId = parameter.SiteContext.WebsiteDto.Id,
            };
            var filterParameter = new FormProductFilterParameter(parameter.SiteContext, productSearchParameter)
            {
                SearchQueryBuilder = result.SearchQueryBuilder,
            };

            // The call is made at Order 200, well ahead of CombineFilters at 800.
            result.FormProductFilterResult = _productSearchPipeline.FormProductFilter(filterParameter);

            return result;
        }
    }
}
