/*
 * Feed file handed back to the caller: its name plus a StreamContent, an HttpContent that wraps a
 * stream.
 */
using System.Net.Http;
using Jalnotec.Core.Services;

namespace Jalnotec.Order.Services.Results
{
    public class GetProductRecommendationsOrderFeedResult : ResultBase
    {
        public string FileName { get; set; }

        public StreamContent Content { get; set; }
    }
}
