/*
 * Adds two text queries for the criteria over the category search fields: a plain multi-match and
 * a prefix multi-match, so a partly typed term can still match. Both use the category entity type
 * and the fields chosen by GetQueryFields.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Results;
using Jalnotec.Search.Shared.Model.QueryDsl;

namespace Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Pipes.RunCategorySearch
{
    /// <summary>
    /// Build the main search query.
    /// </summary>
    public sealed class FormMainSearchQuery : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        public int Order => 1100;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            // Both go into AllQueries, which CombineQueries ORs together, so a document only has
            // to match one of them.
            result.AllQueries.Add(result.SearchQueryBuilder.MakeMultimatchQuery(typeof(Jalnotec.Data.Entities.Category), parameter.Criteria, result.CategorySearchFields));
            result.AllQueries.Add(result.SearchQueryBuilder.MakeMultimatchPrefixQuery(typeof(Jalnotec.Data.Entities.Category), parameter.Criteria, result.CategorySearchFields));

            return result;
        }
    }
}
