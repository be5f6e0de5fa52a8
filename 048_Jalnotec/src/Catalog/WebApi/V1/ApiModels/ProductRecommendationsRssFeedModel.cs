/*
 * Response carrying stream content for a product recommendations feed.
 */
using System.Net.Http;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class ProductRecommendationsRssFeedModel : BaseModel
    {
        public StreamContent Content { get; set; }
    }
}
