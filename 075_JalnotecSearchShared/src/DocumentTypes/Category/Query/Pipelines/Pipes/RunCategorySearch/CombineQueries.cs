/*
 * Joins the text queries gathered in AllQueries into a single OR query stored as CombinedQuery,
 * which ApplyQueryAndFilter later combines with the filters.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Pipes.RunCategorySearch
{
    /// <summary>
    /// Combine the queries.
    /// </summary>
    public sealed class CombineQueries : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        public int Order => 1300;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            // Null entries are dropped before combining. With the two main queries and a fuzzy
            // one, three clauses are ORed, and matching any one of them is enough.
            var queries = result.AllQueries.Where(o => o != null).ToList();

            result.CombinedQuery = result.SearchQueryBuilder.MakeBooleanQuery(queries, Operation.Or);

            return result;
        }
    }
}
