/*
 * Merges the filter queries collected on the shared result into one AND query stored in
 * CombinedFilter. Its Order of 1000 is higher than the 100 of InitializeSearchProperties, which
 * supplies the SearchQueryBuilder used here.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Pipes.RunCategorySearch
{
	public sealed class CombineFilters : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
	{
		public int Order => 1000;

		public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
		{
			// A null AllFilters list and null entries are both dropped, so [f1, null, f2] becomes
			// [f1, f2].
			var validFilters = result.AllFilters?.Where(o => o != null).ToList() ?? new List<SearchQuery>();
			// With no usable filters CombinedFilter becomes null rather than an empty boolean
			// query; one or more are joined with Operation.And.
			result.CombinedFilter = validFilters.Count > 0
				? result.SearchQueryBuilder.MakeBooleanQuery(validFilters, Operation.And)
				: null;

			return result;
		}
	}
}
