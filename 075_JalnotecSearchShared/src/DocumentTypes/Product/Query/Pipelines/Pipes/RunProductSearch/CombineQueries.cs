/*
 * Builds the final CombinedQuery of a product search from the partial queries that earlier pipes
 * left on the shared RunProductSearchResult. The non-null entries of AllQueries are first joined
 * with Or into one query. That query is then joined with the search-within, previously-purchased,
 * stocked-items-only and URL-segment queries, using MakeBooleanQuery's default operation.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Search.Enums;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

    /// <summary>
    /// Combines all queries in the final combinedQuery field
    /// </summary>
    [DependencyName("Combine All Queries")]
    public sealed class CombineQueries : IPipe<RunProductSearchParameter, RunProductSearchResult>, IMultiInstanceDependency
    {
        public int Order => 1200;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // Null entries are dropped, so an empty or all-null list gives a null aggregate
            // instead of an empty Or.
            var queriesToCombine = result.AllQueries.Where(o => o != null).ToList();

            var aggregatedQuery =
                queriesToCombine.Count > 0
                    ? result.SearchQueryBuilder.MakeBooleanQuery(queriesToCombine, Operation.Or)
                    : null;

            // Example: AllQueries [A, null, B] with only StockedItemsOnlyQuery S set gives
            // MakeBooleanQuery([Or(A,B), S]); with nothing set at all, CombinedQuery is null.
            result.CombinedQuery = aggregatedQuery != null || result.SearchWithinQuery != null
                                                           || result.PreviouslyPurchasedProductQuery != null || result.StockedItemsOnlyQuery != null || result.ProductUrlSegmentQuery != null
                ? result.SearchQueryBuilder.MakeBooleanQuery(
                    new[] { aggregatedQuery, result.SearchWithinQuery, result.PreviouslyPurchasedProductQuery, result.StockedItemsOnlyQuery, result.ProductUrlSegmentQuery }.Where(o => o != null).ToList())
                : null;

            return result;
        }
    }
}
