/*
 * Pairs the wish list id from the route data with the line ids supplied by the caller to build one
 * removal parameter. MapResult returns null, so no model is built from the removal result.
 */
namespace Jalnotec.WishLists.WebApi.V1.Mappers
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Results;
    using Jalnotec.WishLists.WebApi.V1.ApiModels;
    using Jalnotec.WishLists.WebApi.V1.Mappers.Interfaces;

    public class DeleteWishListLineCollectionMapper : IDeleteWishListLineCollectionMapper
    {
        public virtual RemoveWishListLineCollectionParameter MapParameter(ICollection<Guid> wishListLineIds, HttpRequestMessage request)
        {
            var values = request.GetRouteData().Values;
            var wishListId = values["wishlistid"].ToString();
            // The id collection goes to the constructor as received; this mapper does no filtering
            // of empty or duplicate ids.
            var parameter = new RemoveWishListLineCollectionParameter(wishListId.ToGuid(), wishListLineIds);
            return parameter;
        }

        public virtual WishListLineCollectionModel MapResult(RemoveWishListLineCollectionResult serviceResult, HttpRequestMessage request)
        {
            return null;
        }
    }
}
