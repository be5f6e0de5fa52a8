/*
 * Search criteria plus paging for a category search. It defaults to starting at row 0 with 10 rows
 * per page, so the third page would use StartRow 20.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Category.Query.Pipelines.Parameters
{
    public class RunHawksearchCategorySearchParameter : PipeParameterBase
    {
        public RunHawksearchCategorySearchParameter(string criteria, int startRow = 0, int pageSize = 10)
        {
            this.Criteria = criteria;
            this.StartRow = startRow;
            this.PageSize = pageSize;
        }

        public string Criteria { get; set; }

        public int StartRow { get; set; }

        public int PageSize { get; set; }
    }
}
