/*
 * Converts a single promotion between the HTTP layer and the service layer. Both directions read
 * the cart id from the request's route values under "cartid": MapParameter uses it to scope the
 * lookup, and MapResult uses it to build the promotion's self link. GetPromotionCollectionMapper
 * calls MapResult once per item, so changes here also affect collection responses.
 */
namespace Jalnotec.Promotions.WebApi.V1.Mappers
{
    using System;
    using System.Net.Http;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Promotions.Services.Dtos;
    using Jalnotec.Promotions.Services.Parameters;
    using Jalnotec.Promotions.Services.Results;
    using Jalnotec.Promotions.WebApi.V1.ApiModels;
    using Jalnotec.Promotions.WebApi.V1.Mappers.Interfaces;

    public class GetPromotionMapper : IGetPromotionMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetPromotionMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            ObjectToObjectMapper = objectToObjectMapper;
            UrlHelper = urlHelper;
        }

        public virtual GetPromotionParameter MapParameter(string promotionId, HttpRequestMessage request)
        {
            var cartId = request.GetRouteData().Values["cartid"].ToString();

            return new GetPromotionParameter(promotionId.ToGuid())
                   {
                       CartId = cartId.ToCurrentOrGuid()
                   };
        }

        public virtual PromotionModel MapResult(GetPromotionResult serviceResult, HttpRequestMessage request)
        {
            var cartId = request.GetRouteData().Values["cartid"].ToString();
            var promotionModel = ObjectToObjectMapper.Map<PromotionDto, PromotionModel>(serviceResult.Promotion);
            // The link comes from the controller route named "PromotionV1", filling its cartId and
            // promotionId placeholders. promotionModel.Id is set by the object-to-object mapping,
            // so the mapping must run before the link is built.
            promotionModel.Uri = UrlHelper.Link("PromotionV1", new { cartId, promotionId = promotionModel.Id }, request);

            return promotionModel;
        }
    }
}
