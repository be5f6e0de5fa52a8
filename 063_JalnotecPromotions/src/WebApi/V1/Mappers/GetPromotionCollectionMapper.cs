/*
 * Maps a cart's promotion list between the service layer and the API. The parameter side only
 * converts the cart id. The result side reuses IGetPromotionMapper for every promotion, so each
 * entry gets the same mapping and self link as a single-promotion GET.
 */
namespace Jalnotec.Promotions.WebApi.V1.Mappers
{
    using System.Net.Http;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Promotions.Services.Parameters;
    using Jalnotec.Promotions.Services.Results;
    using Jalnotec.Promotions.WebApi.V1.ApiModels;
    using Jalnotec.Promotions.WebApi.V1.Mappers.Interfaces;
    using System.Linq;

    public class GetPromotionCollectionMapper : IGetPromotionCollectionMapper
    {
        protected readonly IGetPromotionMapper GetPromotionMapper;

        public GetPromotionCollectionMapper(IGetPromotionMapper getPromotionMapper)
        {
            this.GetPromotionMapper = getPromotionMapper;
        }

        public virtual GetPromotionCollectionParameter MapParameter(string cartId, HttpRequestMessage request)
        {
            return new GetPromotionCollectionParameter {CartId = cartId.ToCurrentOrGuid()};
        }

        public virtual PromotionCollectionModel MapResult(GetPromotionCollectionResult serviceResult, HttpRequestMessage request)
        {
            return new PromotionCollectionModel
                   {
                       Promotions = serviceResult.Promotions.Select(promotionDto => this.GetPromotionMapper.MapResult(new GetPromotionResult { Promotion = promotionDto }, request)).ToList()
                   };
        }
    }
}
