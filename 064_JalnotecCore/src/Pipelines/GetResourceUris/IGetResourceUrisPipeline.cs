/*
 * Builds URIs for a single resource or for a resource collection; each call takes its own
 * parameter type and returns its own result type.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Pipelines.GetResourceUris.Parameters;
using Jalnotec.Core.Pipelines.GetResourceUris.Results;

namespace Jalnotec.Core.Pipelines.GetResourceUris
{
    public interface IGetResourceUrisPipeline : ISingletonLifetime
    {
        GetResourceUriResult GetResourceUri(GetResourceUriParameter parameter);

        GetResourceCollectionUriResult GetResourceCollectionUri(GetResourceCollectionUriParameter parameter);
    }
}
