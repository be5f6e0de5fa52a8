/*
 * Result of asking Hawksearch for its current index: a success flag, the index name, a message and
 * the raw HTTP response.
 */
using System.Net.Http;

namespace Jalnotec.Search.Hawksearch
{
    public class CurrentIndexModel
    {
        public bool Success { get; set; }

        public string IndexName { get; set; }

        public string Message { get; set; }

        public HttpResponseMessage HttpResponse { get; set; }
    }
}
