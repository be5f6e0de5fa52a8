/*
 * Joins every non-null filter that the earlier product filter pipes put in AllFilters into one AND
 * query, stored as CombinedFilter.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
    public sealed class CombineFilters : IPipe<FormProductFilterParameter, FormProductFilterResult>
    {
        public int Order => 900;

        public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
        {
            var filters = result.AllFilters.Where(o => o != null).ToList();

            // With no filters, CombinedFilter is null rather than an empty boolean query; with
            // both a price filter and an id filter, both must match.
            result.CombinedFilter = filters.Count > 0 ? parameter.ElasticsearchQueryBuilder.MakeBooleanQuery(filters, Operation.AND) : null;

            return result;
        }
    }
}
