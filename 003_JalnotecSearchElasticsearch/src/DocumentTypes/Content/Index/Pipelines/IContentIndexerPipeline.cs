/*
 * Declares the pipeline steps for indexing content: one gathers the content items that can be
 * indexed, and another builds an Elasticsearch content document. Each step takes one parameter
 * object and returns one result object.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Index.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Index.Pipelines.Results;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Index.Pipelines.Results;
using Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Index.Pipelines
{
    public interface IContentIndexerPipeline : ISingletonLifetime, IDependency
    {
        GetIndexableContentItemsResult GetIndexableContentItems(GetIndexableContentItemsParameter parameter);

        CreateElasticsearchContentResult CreateElasticsearchContent(CreateElasticsearchContentParameter parameter);
    }
}
