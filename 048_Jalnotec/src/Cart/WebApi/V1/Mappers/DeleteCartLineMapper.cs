/*
 * Builds the parameter for removing one cart line. The line id comes from the method argument, and
 * the cart id comes from the request's "cartid" route value. MapResult returns null, so no line
 * model is produced from the service result.
 */
using System.Net.Http;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Cart.WebApi.V1.ApiModels;
using Jalnotec.Cart.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Cart.WebApi.V1.Mappers
{
    public class DeleteCartLineMapper : IDeleteCartLineMapper
    {
        protected readonly IRouteDataProvider RouteDataProvider;

        public DeleteCartLineMapper(IRouteDataProvider routeDataProvider)
        {
            this.RouteDataProvider = routeDataProvider;
        }

        public virtual RemoveCartLineParameter MapParameter(string cartLineId, HttpRequestMessage request)
        {
            // The cart id is read from the route rather than passed in, so this mapper depends on
            // a route that defines "cartid".
            var cartId = this.RouteDataProvider.GetRouteValue(request, "cartid");

            // The line id goes through ToGuid, while the cart id goes through ToCurrentOrGuid.
            return new RemoveCartLineParameter(cartLineId.ToGuid()) { CartId = cartId.ToCurrentOrGuid() };
        }

        public virtual CartLineModel MapResult(RemoveCartLineResult serviceResult, HttpRequestMessage request)
        {
            return null;
        }
    }
}
