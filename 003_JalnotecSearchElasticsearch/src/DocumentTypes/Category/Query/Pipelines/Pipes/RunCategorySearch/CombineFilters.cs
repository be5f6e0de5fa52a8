/*
 * Merges every non-null filter collected in AllFilters into one boolean query. Its order value of
 * 900 is above the 700 and 800 of the language and website filter pipes.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Query.Pipelines.Results;
using Jalnotec.Search.Elasticsearch.QueryBuilders;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Query.Pipelines.Pipes.RunCategorySearch
{
	public sealed class CombineFilters : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
	{
		public int Order => 900;

		public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
		{
			// A null AllFilters is treated as an empty list, and null entries are dropped.
			List<QueryContainer> filters = result.AllFilters?.Where(o => (o != null))?.ToList() ?? new List<QueryContainer>();
			// With no filters left, CombinedFilter is null rather than an empty boolean query.
			result.CombinedFilter = filters.Count > 0 ? result.ElasticsearchQueryBuilder.MakeBooleanQuery(filters) : null;
			return result;
		}
	}
}
