/*
 * Turns a posted promotion code into an AddPromotionParameter, and turns the add result back into
 * a PromotionModel. The cart id comes from the request's "cartid" route value. When the result's
 * SubCode is FreeProductCannotBeBackordered, the mapper returns a model with PromotionApplied
 * false and only the message. Otherwise it reuses the get-promotion mapper on the added promotion,
 * then sets PromotionApplied and the message.
 */
using System.Collections.Generic;
using System.Net.Http;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;
using Jalnotec.Promotions.WebApi.V1.ApiModels;
using Jalnotec.Promotions.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Promotions.WebApi.V1.Mappers
{
    using Jalnotec.Core.Extensions;
    using Jalnotec.Promotions.Services;

    public class PostPromotionMapper : IPostPromotionMapper
    {
        protected readonly IGetPromotionMapper GetPromotionMapper;

        public PostPromotionMapper(IGetPromotionMapper getPromotionMapper)
        {
            this.GetPromotionMapper = getPromotionMapper;
        }

        public virtual AddPromotionParameter MapParameter(PromotionModel promotionModel, HttpRequestMessage request)
        {
            string cartId = request.GetRouteData().Values["cartid"].ToString();
            // Only PromotionCode is read from the posted model; its other fields are ignored.
            return new AddPromotionParameter(promotionModel.PromotionCode) { CartId = cartId.ToCurrentOrGuid() };
        }

        public virtual PromotionModel MapResult(AddPromotionResult serviceResult, HttpRequestMessage request)
        {
            // This sub-code gets a bare model with no promotion details, because the promotion was
            // not added to the cart.
            if (serviceResult.SubCode == SubCode.FreeProductCannotBeBackordered)
            {
                return new PromotionModel
                {
                    PromotionApplied = false,
                    Message = serviceResult.Message
                };
            }
            // The added promotion is wrapped in a GetPromotionResult so that the add response is
            // shaped the same way as a get response.
            PromotionModel model = this.GetPromotionMapper.MapResult(new GetPromotionResult() { Promotion = serviceResult.Promotion }, request);
            model.PromotionApplied = true;
            // The service's message is copied onto the model in both branches.
            model.Message = serviceResult.Message;
            return model;
        }
    }
}
