/*
 * Copies the requested start row and page size from the parameter to the result, where ApplyPaging
 * later reads them.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Pipes.RunCategorySearch
{
    /// <summary>
    /// Form the paging parameters.
    /// </summary>
    public sealed class FormPaging : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        public int Order => 400;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            // No range checks are made: zero or negative values pass straight through to the
            // search request.
            result.StartRow = parameter.StartRow;
            result.PageSize = parameter.PageSize;

            return result;
        }
    }
}
