/*
 * Per-item search result with four string fields, implementing ISearchItemResponse.
 */
using Jalnotec.Search.Shared;

namespace Jalnotec.Search.GoogleCloudRetailSearch.Client.Models
{
    public class GoogleCloudRetailSearchItemResponse : ISearchItemResponse
    {
        public string Item { get; set; }
        public string Status { get; set; }
        public string Message { get; set; }
        public string IgnoredFields { get; set; }
    }
}
