/*
 * Result of content document creation; the repository skips any combination where
 * ElasticsearchContent is left null.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Index.Pipelines.Results
{
    public class CreateElasticsearchContentResult : PipeResultBase
    {
        public ElasticsearchContent ElasticsearchContent
        {
            get;
            set;
        }
    }
}
