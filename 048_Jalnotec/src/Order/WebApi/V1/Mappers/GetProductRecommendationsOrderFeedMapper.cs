/*
 * Serves the product recommendations order feed endpoint. The parameter takes nothing from the
 * request, and the result passes through only the service's Content.
 */
using System.Net.Http;
using Jalnotec.Order.Services.Dtos;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Results;
using Jalnotec.Order.WebApi.V1.ApiModels;
using Jalnotec.Order.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Order.WebApi.V1.Mappers
{
    public class GetProductRecommendationsOrderFeedMapper : IGetProductRecommendationsOrderFeedMapper
    {
        public virtual GetProductRecommendationsOrderFeedParameter MapParameter(string apiParameter, HttpRequestMessage request) => new GetProductRecommendationsOrderFeedParameter();

        /// <summary>
        /// Only Content is copied, and the request argument is not read.
        /// </summary>
        public virtual ProductRecommendationsOrderFeedModel MapResult(GetProductRecommendationsOrderFeedResult serviceResult, HttpRequestMessage request)
        {
            return new ProductRecommendationsOrderFeedModel
            {
                Content = serviceResult.Content,
            };
        }
    }
}
