/*
 * Per-item outcome of a bulk index request, with the item, its status, a message and any ignored
 * fields, exposed through the shared ISearchItemResponse.
 */
using Jalnotec.Search.Shared;

namespace Jalnotec.Search.Hawksearch
{
    public class HawksearchItemResponse : ISearchItemResponse
    {
        public string Item { get; set; }

        public string Status { get; set; }

        public string Message { get; set; }

        public string IgnoredFields { get; set; }
    }
}
