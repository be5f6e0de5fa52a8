/*
 * Builds the parameter for removing a set of tags from a wish list. It pairs the tag ids given by
 * the caller with the wish list id taken from the request's route data. MapResult returns null
 * regardless of the service result.
 */
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;
using Jalnotec.WishLists.WebApi.V1.ApiModels;
using Jalnotec.WishLists.WebApi.V1.Mappers.Interfaces;
using System.Collections.Generic;
using System.Net.Http;

namespace Jalnotec.WishLists.WebApi.V1.Mappers
{
    public class DeleteWishListTagCollectionMapper : IDeleteWishListTagCollectionMapper
    {
        public virtual RemoveWishListTagCollectionParameter MapParameter(
          ICollection<System.Guid> wishListTagIds,
          HttpRequestMessage request)
        {
            // The wish list id is read from the route key "wishlistid" as text and converted with
            // ToGuid. The tag id collection is passed on unchanged.
            return new RemoveWishListTagCollectionParameter(request.GetRouteData().Values["wishlistid"].ToString().ToGuid(), wishListTagIds);
        }

        public virtual WishListTagCollectionModel MapResult(RemoveWishListTagCollectionResult serviceResult, HttpRequestMessage request) => null;
    }
}
