/*
 * Response to a bulk indexing request, with its status, message, summary and per-item results,
 * which can be converted to the shared bulk response.
 */
using System.Collections.Generic;
using System.Net.Http;
using Jalnotec.Search.Shared;

namespace Jalnotec.Search.Hawksearch
{
    public class HawkserachIndexItemsResponseModel
    {
        public string Status { get; set; }

        public string Message { get; set; }

        public HawkserachIndexItemsSummary Summary { get; set; }

        /// <summary>
        /// Starts as an empty list, so the conversion passes an empty collection rather than null
        /// when no items are returned.
        /// </summary>
        public List<HawksearchItemResponse> Items { get; set; } = new List<HawksearchItemResponse>();

        public HttpResponseMessage HttpResponse { get; set; }

        public ISearchBulkResponse ToSearchBulkResponse()
        {
            return new SearchBulkResponseModel
            {
                IsValid = this.Status == "Success" || this.Status == "Warning",
                Summary = this.Summary,
                Items = this.Items,
                Message = this.Message,
                HttpResponse = HttpResponse
            };
        }
    }
}
