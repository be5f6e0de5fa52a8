/*
 * Pipeline result holding the single product document built for indexing.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index.Pipelines.Results
{
    public class CreateElasticsearchProductResult : PipeResultBase
    {
        public ElasticsearchProduct ElasticsearchProduct { get; set; }
    }
}
