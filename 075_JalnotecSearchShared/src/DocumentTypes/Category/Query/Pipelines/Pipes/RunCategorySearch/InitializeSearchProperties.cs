/*
 * Copies the search collaborators from the parameter onto the shared result, together with the
 * current site context, so later pipes read them from the result. Its Order of 100 is lower than
 * CombineFilters' 1000, and CombineFilters calls result.SearchQueryBuilder.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Pipes.RunCategorySearch
{
    public sealed class InitializeSearchProperties : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        public int Order => 100;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            // SiteContext.Current is read when the pipe executes, so the result keeps the context
            // that is active at that moment.
            result.SiteContext = SiteContext.Current;
            result.SearchClient = parameter.SearchClient;
            result.SearchQueryBuilder = parameter.SearchQueryBuilder;
            result.SearchCategoryMapper = parameter.SearchCategoryMapper;

            return result;
        }
    }
}
