/*
 * Copies paging and sort choices from the product-search request onto the result, for later pipes
 * to use.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    [DependencySystemSetting("SearchGeneral", "SearchProviderName", "Hawksearch")]
    [DependencyOrder(500)]
    public sealed class FormSortOrder : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// Order 300 sets SortBy before ApplySortOrder at 400 applies it to the descriptor.
        /// </summary>
        public int Order
        {
            get { return 300; }
        }

        public RunProductSearchResult Execute(Core.Interfaces.Data.IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            result.Page = parameter.ProductSearchParameter.Page;
            result.PageSize = parameter.ProductSearchParameter.PageSize;
            // Sitemap searches use the pagination set code "general"; all other searches get an
            // empty code.
            result.PaginationSetCode = parameter.ProductSearchParameter.IsSitemapSearch ? "general" : string.Empty;
            result.SortBy = parameter.ProductSearchParameter.SortBy;

            return result;
        }
    }
}
