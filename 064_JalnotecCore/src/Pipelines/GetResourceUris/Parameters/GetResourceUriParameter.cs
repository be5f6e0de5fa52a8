/*
 * Input for building one resource URI from a route name, its route values and the request it came
 * from.
 */
using System.Net.Http;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Core.Pipelines.GetResourceUris.Parameters
{
    public class GetResourceUriParameter : PipeParameterBase
    {
        public string RouteName { get; set; }
        public object RouteValues { get; set; }
        public HttpRequestMessage Request { get; set; }
    }
}
