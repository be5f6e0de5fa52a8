/*
 * Carries the search text and paging window through the Elasticsearch category search pipeline.
 * Paging defaults to a first page of ten results, starting at row 0.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Category.Query.Pipelines.Parameters
{
    public class RunElasticsearchCategorySearchParameter : PipeParameterBase
    {
        public RunElasticsearchCategorySearchParameter(
            string criteria,
            int startRow = 0,
            int pageSize = 10)
        {
            this.Criteria = criteria;
            this.StartRow = startRow;
            this.PageSize = pageSize;
        }

        /// <summary>
        /// The setters are public, so pipes later in the pipeline can change these values after
        /// construction.
        /// </summary>
        public string Criteria { get; set; }
        public int StartRow { get; set; }
        public int PageSize { get; set; }
    }
}
