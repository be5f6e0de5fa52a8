/*
 * Converts a posted PromotionModel into an add request and maps the add result back. On the way
 * in, only PromotionCode plus the cart id from route data are used. On the way out, the
 * already-exists subcode yields a bare model marked not applied. Any other outcome is formatted by
 * the single-promotion mapper and marked applied, with the service message copied in both cases.
 */
using System.Net.Http;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Services;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;
using Jalnotec.Promotions.WebApi.V1.ApiModels;
using Jalnotec.Promotions.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Promotions.WebApi.V1.Mappers
{
    public class PostPromotionMapper : IPostPromotionMapper
    {
        protected readonly IGetPromotionMapper GetPromotionMapper;

        public PostPromotionMapper(IGetPromotionMapper getPromotionMapper)
        {
            this.GetPromotionMapper = getPromotionMapper;
        }

        public virtual AddPromotionParameter MapParameter(PromotionModel promotionModel, HttpRequestMessage request)
        {
            // The posted body carries no cart id, so the cart id is read from route data.
            string cartIdRaw = request.GetRouteData().Values["cartid"].ToString();
            return new AddPromotionParameter(promotionModel.PromotionCode)
                       {
                           CartId = cartIdRaw.ToCurrentOrGuid()
                       };
        }

        public virtual PromotionModel MapResult(AddPromotionResult serviceResult, HttpRequestMessage request)
        {
            // Only PromotionAlreadyExist is special-cased. Every other subcode falls through to
            // the path that maps serviceResult.Promotion.
            if ((SubCode)serviceResult.SubCode == SubCode.PromotionAlreadyExist)
            {
                // No promotion data is mapped here, so Id, Uri and the amounts keep their
                // defaults.
                return new PromotionModel
                {
                    PromotionApplied = false,
                    Message = serviceResult.Message
                };
            }

            // Reusing the single-promotion mapper gives the added promotion the same fields and
            // "PromotionV1" link as a GET response.
            var result = this.GetPromotionMapper.MapResult(new GetPromotionResult { Promotion = serviceResult.Promotion }, request);
            result.PromotionApplied = true;
            result.Message = serviceResult.Message;
            return result;
        }
    }
}
