/*
 * Declares a singleton lookup of one named route value from an HTTP request.
 */
using System.Net.Http;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.WebApi.Interfaces
{
    public interface IRouteDataProvider : ISingletonLifetime, IDependency
    {
        string GetRouteValue(
            HttpRequestMessage request,
            string name);
    }
}
