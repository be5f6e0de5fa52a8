/*
 * Maps requests to remove one promotion. The promotion id comes from the controller already bound
 * as a Guid, and the cart id is read from route data through IRouteDataProvider. MapResult returns
 * null, so no model is built from the removal result.
 */
using System;
using System.Net.Http;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;
using Jalnotec.Promotions.WebApi.V1.ApiModels;
using Jalnotec.Promotions.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Promotions.WebApi.V1.Mappers
{
    public class DeletePromotionMapper : IDeletePromotionMapper
    {
        protected readonly IRouteDataProvider RouteDataProvider;

        public DeletePromotionMapper(IRouteDataProvider routeDataProvider)
        {
            this.RouteDataProvider = routeDataProvider;
        }

        public virtual RemovePromotionParameter MapParameter(Guid promotionId, HttpRequestMessage request)
        {
            // MapParameter receives only the promotion id, so the cart id has to come from the
            // request's route values under the lowercase key "cartid".
            var cardIdRaw = this.RouteDataProvider.GetRouteValue(request, "cartid");
            
            return new RemovePromotionParameter(promotionId)
                       {
                           CartId = cardIdRaw.ToCurrentOrGuid()
                       };
        }

        /// <summary>
        /// Returns null regardless of the service result.
        /// </summary>
        public virtual PromotionModel MapResult(RemovePromotionResult serviceResult, HttpRequestMessage request)
        {
            return null;
        }
    }
}
