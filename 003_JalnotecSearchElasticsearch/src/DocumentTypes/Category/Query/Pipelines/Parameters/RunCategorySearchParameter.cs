/*
 * Carries the search text and paging window for a category search. Without explicit values, paging
 * starts at row 0 and returns 10 rows.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Query.Pipelines.Parameters
{
	public class RunCategorySearchParameter : PipeParameterBase
	{
		public RunCategorySearchParameter(
			string criteria,
			int startRow = 0,
			int pageSize = 10)
		{
			Criteria = criteria;
			StartRow = startRow;
			PageSize = pageSize;
		}

		public string Criteria { get; set; }

		public int StartRow { get; set; }

		public int PageSize { get; set; }
	}
}
