/*
 * Adds the sort to the descriptor. Per request, it chooses between pure relevance order and stored
 * sort order with relevance as the tie-breaker. The choice is read from a per-request cache flag,
 * not from the parameter, so other code handling the same request can set it.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Results;
using Jalnotec.Search.Shared.Model;

namespace Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Pipes.RunCategorySearch
{
    /// <summary>
    /// Apply sort order to the query.
    /// </summary>
    public sealed class ApplySortOrder : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        /// <summary>
        /// Cache scoped to the current request; only its ReturnCategoriesBasedOnSearchScore entry
        /// is read here.
        /// </summary>
        private readonly IPerRequestCacheManager _perRequestCacheManager;

        public ApplySortOrder(IPerRequestCacheManager perRequestCacheManager)
        {
            _perRequestCacheManager = perRequestCacheManager;
        }

        public int Order => 1600;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            // Read on each execution rather than in the constructor, so the value belongs to the
            // request being served.
            var returnCategoriesBasedOnSearchScore = _perRequestCacheManager.Get<bool>("ReturnCategoriesBasedOnSearchScore");

            // The fold below adds fields to this descriptor in list order. The direction is chosen
            // by comparing each name with SortOrderField.Score, so the literal "_score" must equal
            // that constant to sort descending.
            var sortDescriptor = new SortDescriptor();
            // The score sorts descending and the stored sort order ascending. Without the flag, a
            // lower sortOrder comes first and _score only breaks ties between equal sort orders.
            sortDescriptor = (returnCategoriesBasedOnSearchScore
                ? new List<SortOrderField> { new("_score") }
                : new List<SortOrderField> { new("SortOrder".ToCamelCase()), new("_score") })
                .Aggregate(sortDescriptor, (current, sortOrderField) => current.Field(sortOrderField.SearchField, sortOrderField.SearchField == SortOrderField.Score ? SortOrder.Descending : SortOrder.Ascending));
            // This replaces the sort on the descriptor that already carries the query and paging.
            result.SearchDescriptor = result.SearchDescriptor.WithSort(sortDescriptor);

            return result;
        }
    }
}
