/*
 * Applies the chosen sort to the search descriptor, as a single step in the product-search
 * pipeline.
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
    public sealed class ApplySortOrder : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// Order 400 follows FormSortOrder at 300, which copies SortBy from the request onto the
        /// result.
        /// </summary>
        public int Order
        {
            get { return 400; }
        }

        public RunProductSearchResult Execute(Core.Interfaces.Data.IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // WithSortBy returns a descriptor, which replaces the one on the result.
            result.SearchDescriptor = result.SearchDescriptor.WithSortBy(result.SortBy);

            return result;
        }
    }
}
