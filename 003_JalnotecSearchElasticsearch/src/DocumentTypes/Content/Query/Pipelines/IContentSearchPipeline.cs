/*
 * Declares a single pipeline step that runs a content search, with its inputs in one parameter
 * object and its output in one result object.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Query.Pipelines
{
    public interface IContentSearchPipeline : ISingletonLifetime, IDependency
    {
        RunContentSearchResult RunContentSearch(RunContentSearchParameter parameter);
    }
}
