/*
 * Handles the single-promotion GET in both directions. Both methods read the cart id from route
 * data under "cartid". The result side copies the DTO into a PromotionModel through the
 * object-to-object mapper, then sets its Uri to the named "PromotionV1" route. Other mappers call
 * MapResult to format promotions, so changes here affect the collection GET and the POST responses
 * too.
 */
using System.Net.Http;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Promotions.Services.Dtos;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;
using Jalnotec.Promotions.WebApi.V1.ApiModels;
using Jalnotec.Promotions.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Promotions.WebApi.V1.Mappers
{
    public class GetPromotionMapper : IGetPromotionMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;

        protected readonly IUrlHelper UrlHelper;

        public GetPromotionMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetPromotionParameter MapParameter(string promotionId, HttpRequestMessage request)
        {
            // The cart id is taken from route data because MapParameter is handed only the
            // promotion id.
            string cartIdRaw = request.GetRouteData().Values["cartid"].ToString();
            // The promotion id string is converted with ToGuid before it goes into the parameter.
            return new GetPromotionParameter(promotionId.ToGuid())
                       {
                           CartId = cartIdRaw.ToCurrentOrGuid()
                       };
        }

        public virtual PromotionModel MapResult(GetPromotionResult serviceResult, HttpRequestMessage request)
        {
            // The cart id is read again here so the link points back into the same cart as the
            // request.
            var cartId = request.GetRouteData().Values["cartid"].ToString();
            var promotionModel = this.ObjectToObjectMapper.Map<PromotionDto, PromotionModel>(serviceResult.Promotion);
            // "PromotionV1" is the route name on the controller's GetAsync. For example, cartid
            // "c1" and Id "p1" fill that route's template to give the URL for GET of promotion p1
            // in cart c1.
            promotionModel.Uri = this.UrlHelper.Link("PromotionV1", new { cartid = cartId, promotionid = promotionModel.Id }, request);
            return promotionModel;
        }
    }
}
