/*
 * Shared-contract form of a bulk indexing result: validity, message, summary, item responses and
 * the HTTP response.
 */
using System.Collections.Generic;
using System.Net.Http;
using Jalnotec.Search.Shared;

namespace Jalnotec.Search.Hawksearch
{
    public class SearchBulkResponseModel : ISearchBulkResponse
    {
        public bool IsValid { get; set; }

        public string Message { get; set; }

        public ISearchSummary Summary { get; set; }

        public IEnumerable<ISearchItemResponse> Items { get; set; }

        public HttpResponseMessage HttpResponse { get; set; }
    }
}
