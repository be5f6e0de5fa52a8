/*
 * Maps a send-a-copy request on a wish list. The service parameter is created with the list id
 * from the wishListid route value, and the object mapper then copies the body model's fields onto
 * it. The reply is the wish list result from the service, shaped by GetWishListMapper, so it
 * carries the same links, lines and cart flags as a read.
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
    public class PatchWishListSendACopyMapper : IPatchWishListSendACopyMapper
    {
        public PatchWishListSendACopyMapper(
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

        public virtual UpdateWishListSendACopyParameter MapParameter(WishListModel apiParameter, HttpRequestMessage request)
        {
            // The route id is converted with ToGuid and passed to the constructor before the body
            // fields are mapped onto the instance.
            var serviceParameter = new UpdateWishListSendACopyParameter(this.RouteDataProvider.GetRouteValue(request, "wishListid").ToGuid());
            this.ObjectToObjectMapper.Map(apiParameter, serviceParameter);

            return serviceParameter;
        }

        public virtual WishListModel MapResult(UpdateWishListSendACopyResult serviceResult, HttpRequestMessage request)
        {
            // Only GetWishListResult is mapped; the favorite, hidden and tag fields follow the
            // request's expand query string as in a plain read.
            return this.GetWishListMapper.MapResult(serviceResult.GetWishListResult, request);
        }
    }
}
