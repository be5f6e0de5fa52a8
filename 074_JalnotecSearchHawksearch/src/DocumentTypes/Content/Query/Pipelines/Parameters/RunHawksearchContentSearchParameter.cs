/*
 * Carries the query text and page size into the Hawksearch content pipeline.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Content.Query.Pipelines.Parameters
{
    public class RunHawksearchContentSearchParameter : PipeParameterBase
    {
        public RunHawksearchContentSearchParameter(string query, int pageSize)
        {
            Query = query;
            PageSize = pageSize;
        }

        public string Query { get; set; }

        /// <summary>
        /// The initializer of 10 is always overwritten by the only constructor.
        /// </summary>
        public int PageSize { get; set; } = 10;
    }
}
