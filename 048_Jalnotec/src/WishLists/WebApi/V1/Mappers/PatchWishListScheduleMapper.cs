/*
 * Maps a wish-list schedule update. The service parameter is created with the list id from the
 * wishListid route value, and the object mapper then copies the body model's fields onto it. The
 * reply is the updated wish list shaped by GetWishListMapper, so its links, lines and
 * expand-driven fields match a plain read.
 */
using System.Net.Http;

using Jalnotec.Core.Extensions;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;
using Jalnotec.WishLists.WebApi.V1.ApiModels;
using Jalnotec.WishLists.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.WishLists.WebApi.V1.Mappers
{
    public class PatchWishListScheduleMapper : IPatchWishListScheduleMapper
    {
        public PatchWishListScheduleMapper(
            IGetWishListMapper getWishListMapper,
            IObjectToObjectMapper objectToObjectMapper,
            IRouteDataProvider routeDataProvider)
        {
            this.GetWishListMapper = getWishListMapper;
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.RouteDataProvider = routeDataProvider;
        }

        protected IObjectToObjectMapper ObjectToObjectMapper { get; }

        protected IGetWishListMapper GetWishListMapper { get; }

        protected IRouteDataProvider RouteDataProvider { get; }

        public virtual UpdateWishListScheduleParameter MapParameter(WishListModel apiParameter, HttpRequestMessage request)
        {
            var serviceParameter = new UpdateWishListScheduleParameter(this.RouteDataProvider.GetRouteValue(request, "wishListid").ToGuid());
            // Maps into the instance that already holds the route id instead of creating a new
            // one.
            this.ObjectToObjectMapper.Map(apiParameter, serviceParameter);

            return serviceParameter;
        }

        public virtual WishListModel MapResult(UpdateWishListScheduleResult serviceResult, HttpRequestMessage request)
        {
            // Unlike PatchWishListMapper, the favorite, hidden and tag fields are set only when
            // the request's expand query string names them.
            return this.GetWishListMapper.MapResult(serviceResult.GetWishListResult, request);
        }
    }
}
