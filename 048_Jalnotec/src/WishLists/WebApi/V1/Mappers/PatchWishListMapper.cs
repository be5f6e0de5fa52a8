/*
 * Maps a wish-list update. MapParameter builds an UpdateWishListParameter around the id from the
 * wishListid route value and lets the object mapper copy the body's fields onto it. MapResult
 * shapes the reply with GetWishListMapper. It then sets the hidden, favorite and tag fields from
 * the result, whatever the expand query string says.
 */
using System.Linq;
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
    public class PatchWishListMapper : IPatchWishListMapper
    {
        public PatchWishListMapper(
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

        public virtual UpdateWishListParameter MapParameter(WishListModel apiParameter, HttpRequestMessage request)
        {
            // The id is read through RouteDataProvider and converted with ToGuid, so the
            // constructor receives it before any body field is copied.
            var serviceParameter = new UpdateWishListParameter(this.RouteDataProvider.GetRouteValue(request, "wishListid").ToGuid());
            // Copies the body onto the existing instance that already holds the route id.
            this.ObjectToObjectMapper.Map(apiParameter, serviceParameter);

            return serviceParameter;
        }

        public virtual WishListModel MapResult(UpdateWishListResult serviceResult, HttpRequestMessage request)
        {
            var wishListModel = this.GetWishListMapper.MapResult(serviceResult.GetWishListResult, request);
            // GetWishListMapper fills these three fields only for matching expand keywords. Here
            // they are set every time: null when the result has no collection, false when the
            // collection is empty, and tags as an array of id and text pairs.
            wishListModel.IsHidden = serviceResult.GetWishListResult.UserProfileWishListHides?.Any();
            wishListModel.IsFavorite = serviceResult.GetWishListResult.UserProfileWishListFavorites?.Any();

            wishListModel.WishListTags = serviceResult.GetWishListResult.UserProfileWishListTags?.Select(o => new WishListTagModel()
                {
                    Id = o.Id,
                    Tag = o.Tag
                })
                .ToArray();
            return wishListModel;
        }
    }
}
