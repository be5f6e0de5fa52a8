/*
 * Result of listing index names, together with the raw HTTP response.
 */
using System.Collections.Generic;
using System.Net.Http;

namespace Jalnotec.Search.Hawksearch
{
    public class GetIndexListModel
    {
        public bool Success { get; set; }

        /// <summary>
        /// Can be null; HawksearchIndexBuilder.IndexExists checks for null before searching it.
        /// </summary>
        public List<string> IndexNames { get; set; }
        
        public HttpResponseMessage HttpResponse { get; set; }
    }
}
