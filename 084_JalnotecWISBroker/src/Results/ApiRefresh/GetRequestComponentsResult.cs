/*
 * Carries the pieces of one HTTP request (address, path, method, headers, body) along with a flag
 * for requesting another page.
 */
using System.Collections.Generic;
using System.Net.Http;

namespace Jalnotec.WIS.Broker.Results.ApiRefresh
{
    public class GetRequestComponentsResult
    {
        public bool ShouldRequestNextPage { get; set; }

        public string BaseAddress { get; set; }

        public string RequestUri { get; set; }

        public HttpMethod Method { get; set; }

        /// <summary>
        /// Starts empty rather than null, so headers can be added directly.
        /// </summary>
        public IDictionary<string, string> Headers { get; set; } = new Dictionary<string, string>();

        public HttpContent Content { get; set; }
    }
}
