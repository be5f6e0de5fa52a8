/*
 * Result of setting the current index; SwapAliasAsync deletes old indexes only when Success is
 * true.
 */
using System.Net.Http;

namespace Jalnotec.Search.Hawksearch
{
    public class SetCurrentIndexModel
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public HttpResponseMessage HttpResponse { get; set; }
    }
}
