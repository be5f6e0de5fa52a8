/*
 * Adapts the recommendations RSS feed endpoint. The request needs no input, so MapParameter
 * ignores its arguments, and MapResult copies only the feed's Content into the API model.
 */
using System.Net.Http;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    public class GetProductRecommendationsRssFeedMapper : IGetProductRecommendationsRssFeedMapper
    {
        #region Public methods
        
        public virtual GetProductRecommendationsRssFeedParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            return new GetProductRecommendationsRssFeedParameter();
        }

        public virtual ProductRecommendationsRssFeedModel MapResult(GetProductRecommendationsRssFeedResult serviceResult, HttpRequestMessage request)
        {
            // serviceResult must be non-null; no other field of the result is carried over.
            return new ProductRecommendationsRssFeedModel() { Content = serviceResult.Content };
        }
        
        #endregion
    }
}
