/*
 * Holds a product recommendations order feed as HTTP stream content.
 */
using System.Net.Http;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Order.WebApi.V1.ApiModels
{
    public class ProductRecommendationsOrderFeedModel : BaseModel
    {
        public StreamContent Content { get; set; }
    }
}
