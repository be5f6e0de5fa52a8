/*
 * Runs a content search as one pipeline step from a parameter object to a result object; the
 * interface inherits the singleton-lifetime marker.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines
{
    public interface IContentSearchPipeline : ISingletonLifetime
    {
        RunContentSearchResult RunContentSearch(RunContentSearchParameter parameter);
    }
}
