/*
 * Combines the exact, prefix and fuzzy queries that FormQuery put in AllQueries at order 500 into
 * one should-combined CombinedQuery, at order 600.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunBrandSearch
{
    public sealed class CombineQueries : IPipe<RunBrandSearchParameter, RunBrandSearchResult>
    {
        public int Order => 600;

        public RunBrandSearchResult Execute(IUnitOfWork unitOfWork, RunBrandSearchParameter parameter, RunBrandSearchResult result)
        {
            // Null entries are dropped, but unlike CombineFilters, AllQueries itself is not
            // null-checked, so it must already exist when this pipe runs.
            var queries = result.AllQueries.Where(o => o != null).ToList();
            result.CombinedQuery = result.ElasticsearchQueryBuilder.MakeBooleanQuery(queries, Operation.Should);

            return result;
        }
    }
}
