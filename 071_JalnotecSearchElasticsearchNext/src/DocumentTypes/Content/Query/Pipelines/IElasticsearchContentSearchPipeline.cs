/*
 * Pipeline contract that runs a content search, turning a parameter object into a result object.
 * ISingletonLifetime marks it as one shared instance.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Query.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Query.Pipelines.Results;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Query.Pipelines
{
    public interface IElasticsearchContentSearchPipeline : ISingletonLifetime, IDependency
    {
        RunElasticsearchContentSearchResult RunContentSearch(
            RunElasticsearchContentSearchParameter parameter);
    }
}
