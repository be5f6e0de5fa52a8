/*
 * Carries the ElasticsearchProduct document built up by the CreateElasticsearchProduct pipes.
 */
using System;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Results
{
    public class CreateElasticsearchProductResult : PipeResultBase
    {
        public ElasticsearchProduct ElasticsearchProduct { get; set; }
    }
}
