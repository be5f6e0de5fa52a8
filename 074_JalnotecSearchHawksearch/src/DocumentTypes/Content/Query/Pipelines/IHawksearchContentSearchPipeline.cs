/*
 * Contract for running a content search from Hawksearch search parameters, marked with the
 * singleton-lifetime and dependency interfaces.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Hawksearch.DocumentTypes.Content.Query.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Content.Query.Pipelines.Results;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Content.Query.Pipelines
{
    public interface IHawksearchContentSearchPipeline : ISingletonLifetime, IDependency
    {
        RunHawksearchContentSearchResult RunContentSearch(RunHawksearchContentSearchParameter parameter);
    }
}
