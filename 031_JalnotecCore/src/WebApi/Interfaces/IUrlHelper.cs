/*
 * Builds a link from a route name, route values and the request.
 */
using System.Net.Http;

namespace Jalnotec.Core.WebApi.Interfaces
{
    public interface IUrlHelper
    {
        string Link(string routeName, object routeValues, HttpRequestMessage request);
    }
}
