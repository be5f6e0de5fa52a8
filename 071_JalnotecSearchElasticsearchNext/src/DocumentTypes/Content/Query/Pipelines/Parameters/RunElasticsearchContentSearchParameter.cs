/*
 * Carries the query text and page size into the Elasticsearch content search pipeline.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Query.Pipelines.Parameters
{
    public class RunElasticsearchContentSearchParameter : PipeParameterBase
    {
        /// <summary>
        /// The default of 10 is always overwritten by the constructor's pageSize argument.
        /// </summary>
        public int PageSize { get; set; } = 10;

        public RunElasticsearchContentSearchParameter(string query, int pageSize)
        {
            this.Query = query;
            this.PageSize = pageSize;
        }

        public string Query { get; set; }
    }
}
