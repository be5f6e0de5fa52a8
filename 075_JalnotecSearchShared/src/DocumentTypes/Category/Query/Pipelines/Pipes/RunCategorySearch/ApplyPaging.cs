/*
 * Sets the window of hits to fetch on the search request. It needs the descriptor that
 * ApplyQueryAndFilter (Order 1400) creates, and that step replaces any earlier descriptor, so
 * paging must be applied after it.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Pipes.RunCategorySearch
{
    /// <summary>
    /// Apply paging to the query result.
    /// </summary>
    public sealed class ApplyPaging : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        public int Order => 1500;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            // Start row and page size come from the result, where FormPaging copied them, not from
            // the parameter; with the defaults 0 and 10 the request asks for the first ten hits.
            result.SearchDescriptor = result.SearchDescriptor.WithFrom(result.StartRow).WithSize(result.PageSize);

            return result;
        }
    }
}
