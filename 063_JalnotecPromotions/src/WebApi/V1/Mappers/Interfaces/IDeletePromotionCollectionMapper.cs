namespace Jalnotec.Promotions.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Promotions.Services.Parameters;
    using Jalnotec.Promotions.Services.Results;
    using Jalnotec.Promotions.WebApi.V1.ApiModels;

    /// <summary>
    /// Maps the DeletePromotionCollection API's request to its service parameter and the service result to the API model.
    /// </summary>
    public interface IDeletePromotionCollectionMapper : IWebApiMapper<string, RemovePromotionCollectionParameter, RemovePromotionCollectionResult, PromotionCollectionModel>
    {
    }
}
