/*
 * Joins the queries built by the earlier product search pipes into one combined query. The entries
 * collected in AllQueries are OR-ed together. That result is then AND-ed with each of the separate
 * filter queries that were set: search within, previously purchased, stocked items only and URL
 * segment.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Attributes;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using QueryContainer = Nest.QueryContainer;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    [DependencyName(nameof(CombineQueries))]
    public sealed class CombineQueries : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// Order 900 comes after every pipe that fills AllQueries or the filter queries here (600
        /// through 850).
        /// </summary>
        public int Order => 900;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // Null entries are dropped so that only built queries reach the boolean builder.
            var combinedQueryList = result.AllQueries.Where(o => o != null).ToList();

            var combinedQuery = combinedQueryList.Count > 0 ? result.ElasticsearchQueryBuilder.MakeBooleanQuery(combinedQueryList, Operation.Or) : null;
            
            // If nothing was set at all, CombinedQuery is null. For example, search text plus
            // stocked items only gives AND(OR(text queries), stocked query). A URL segment alone
            // gives an AND over that single query.
            result.CombinedQuery = combinedQuery != null || result.SearchWithinQuery != null || result.PreviouslyPurchasedProductQuery != null || result.StockedItemsOnlyQuery != null || result.ProductUrlSegmentQuery != null
                ? result.ElasticsearchQueryBuilder.MakeBooleanQuery(new[] { combinedQuery, result.SearchWithinQuery, result.PreviouslyPurchasedProductQuery, result.StockedItemsOnlyQuery, result.ProductUrlSegmentQuery }.Where(o => o != null).ToList(), Operation.And)
                : null;

            return result;
        }
    }
}
