/*
 * Holds the outcome of a bulk indexing call behind ISearchBulkResponse. Items starts as an empty
 * list, so readers can enumerate it even when it is never set.
 */
namespace Jalnotec.Search.GoogleCloudRetailSearch.Models
{
    using Jalnotec.Search.Shared;

    internal class GoogleCloudRetailBulkResponse : ISearchBulkResponse
    {
        public bool IsValid { get; set; }

        public ISearchSummary Summary { get; set; }

        public System.Net.Http.HttpResponseMessage HttpResponse { get; set; }

        public System.Collections.Generic.IEnumerable<ISearchItemResponse> Items { get; set; } = new System.Collections.Generic.List<ISearchItemResponse>();
    }
}
