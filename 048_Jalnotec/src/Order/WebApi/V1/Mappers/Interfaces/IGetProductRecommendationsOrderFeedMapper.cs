namespace Jalnotec.Order.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;
    using Jalnotec.Order.WebApi.V1.ApiModels;

    /// <summary>
    /// Maps the GetProductRecommendationsOrderFeed API's request to its service parameter and the service result to the API model.
    /// </summary>
    public interface IGetProductRecommendationsOrderFeedMapper : IWebApiMapper<string, GetProductRecommendationsOrderFeedParameter, GetProductRecommendationsOrderFeedResult, ProductRecommendationsOrderFeedModel>
    {
    }
}
