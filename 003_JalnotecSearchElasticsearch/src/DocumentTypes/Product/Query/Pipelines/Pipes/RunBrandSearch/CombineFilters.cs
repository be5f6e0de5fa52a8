/*
 * Combines every non-null entry of AllFilters with AND into CombinedFilter at order 800, which
 * ApplyQueryAndFilter then attaches as a non-scoring filter.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunBrandSearch
{
    public sealed class CombineFilters : IPipe<RunBrandSearchParameter, RunBrandSearchResult>
    {
        public int Order => 800;

        public RunBrandSearchResult Execute(IUnitOfWork unitOfWork, RunBrandSearchParameter parameter, RunBrandSearchResult result)
        {
            // A null AllFilters list is treated as empty, and null entries are dropped before
            // combining.
            var filters = result.AllFilters?.Where(o => o != null).ToList() ?? new System.Collections.Generic.List<Nest.QueryContainer>();
            // When no filters remain, CombinedFilter is set to null rather than to an empty
            // boolean query.
            result.CombinedFilter = filters.Count > 0 ? result.ElasticsearchQueryBuilder.MakeBooleanQuery(filters, Operation.And) : null;

            return result;
        }
    }
}
