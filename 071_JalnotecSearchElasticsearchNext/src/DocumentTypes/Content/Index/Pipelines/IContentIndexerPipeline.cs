/*
 * Pipeline contract with one step that creates an Elasticsearch content document from a parameter
 * object. ISingletonLifetime marks it as a single shared instance.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Index.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Index.Pipelines.Results;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Index.Pipelines
{
    public interface IContentIndexerPipeline : ISingletonLifetime, IDependency
    {
        CreateElasticsearchContentResult CreateElasticsearchContent(
            CreateElasticsearchContentParameter parameter);
    }
}
