/*
 * Wraps the given wish list id in a RemoveWishListParameter without reading the request, and
 * returns null instead of building a model from the removal result.
 */
namespace Jalnotec.WishLists.WebApi.V1.Mappers
{
    using System;
    using System.Net.Http;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Results;
    using Jalnotec.WishLists.WebApi.V1.ApiModels;
    using Jalnotec.WishLists.WebApi.V1.Mappers.Interfaces;

    public class DeleteWishListMapper : IDeleteWishListMapper
    {
        public virtual RemoveWishListParameter MapParameter(Guid wishListId, HttpRequestMessage request)
        {
            // The id comes straight from the action argument, unlike the line mappers, which read
            // it from route data.
            return new RemoveWishListParameter(wishListId);
        }

        public virtual WishListModel MapResult(RemoveWishListResult serviceResult, HttpRequestMessage request)
        {
            return null;
        }
    }
}
