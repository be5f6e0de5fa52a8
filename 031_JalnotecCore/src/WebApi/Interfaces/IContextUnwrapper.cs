/*
 * Declares the service that turns an HTTP request, or null, into a CurrentContext.
 */
using System.Net.Http;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.WebApi.Interfaces
{
    public interface IContextUnwrapper : IDependency
    {
        CurrentContext UnwrapContext(HttpRequestMessage request);
    }
}
