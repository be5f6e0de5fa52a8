/*
 * Input for a pipeline step that builds collection URIs: a route name, its route values, the
 * request, and the current page, page size and page count used for paging links.
 */
using System.Net.Http;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Core.Pipelines.GetResourceUris.Parameters
{
    public class GetResourceCollectionUriParameter : PipeParameterBase
    {
        public string RouteName { get; set; }

        public object RouteValues { get; set; }

        public HttpRequestMessage Request { get; set; }

        public int Page { get; set; }

        public int PageSize { get; set; }

        public int NumberOfPages { get; set; }
    }
}
