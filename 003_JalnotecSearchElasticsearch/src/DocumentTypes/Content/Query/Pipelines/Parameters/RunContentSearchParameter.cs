/*
 * Carries the raw query text and the requested page size into the pipeline. The size is not
 * checked here; ValidatePageSize stores a bounded copy on the result.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Query.Pipelines.Parameters
{
    public class RunContentSearchParameter : PipeParameterBase
    {
        public RunContentSearchParameter(string query, int pageSize)
        {
            Query = query;
            PageSize = pageSize;
        }

        public string Query { get; set; }

        public int PageSize { get; set; }
    }
}
