/*
 * Carries the search criteria and paging for an Elasticsearch category search. By default it
 * starts at row 0 with a page size of 10.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Query.Pipelines.Parameters
{
    public class RunElasticsearchCategorySearchParameter : PipeParameterBase
    {
        public RunElasticsearchCategorySearchParameter(string criteria, int startRow = 0, int pageSize = 10)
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
