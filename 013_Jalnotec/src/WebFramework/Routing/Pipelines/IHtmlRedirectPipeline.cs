/*
 * A single-method pipeline contract that takes a GetByUriParameter and returns a GetByUriResult.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.WebFramework.Routing.Pipelines.Parameters;
using Jalnotec.WebFramework.Routing.Pipelines.Results;

namespace Jalnotec.WebFramework.Routing.Pipelines
{
    public interface IHtmlRedirectPipeline : IDependency
    {
        GetByUriResult GetByUri(GetByUriParameter parameter);
    }
}
