/*
 * Builds the service parameter for removing one promotion from a cart. The promotion id arrives
 * already typed as a Guid from route binding. The cart id is not passed in; it is pulled from the
 * request's route values through the injected IRouteDataProvider.
 */
namespace Jalnotec.Promotions.WebApi.V1.Mappers
{
    using System;
    using System.Net.Http;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Promotions.Services.Parameters;
    using Jalnotec.Promotions.Services.Results;
    using Jalnotec.Promotions.WebApi.V1.ApiModels;
    using Jalnotec.Promotions.WebApi.V1.Mappers.Interfaces;

    public class DeletePromotionMapper : IDeletePromotionMapper
    {
        protected readonly IRouteDataProvider RouteDataProvider;

        public DeletePromotionMapper(IRouteDataProvider routeDataProvider)
        {
            this.RouteDataProvider = routeDataProvider;
        }

        public virtual RemovePromotionParameter MapParameter(Guid promotionId, HttpRequestMessage request)
        {
            // Reads the cart id under the "cartid" key, so this mapper relies on the controller's
            // route prefix supplying that value.
            var cartId = this.RouteDataProvider.GetRouteValue(request, "cartid");

            return new RemovePromotionParameter(promotionId)
                   {
                       CartId = cartId.ToCurrentOrGuid()
                   };
        }

        public virtual PromotionModel MapResult(RemovePromotionResult serviceResult, HttpRequestMessage request)
        {
            return null;
        }
    }
}
