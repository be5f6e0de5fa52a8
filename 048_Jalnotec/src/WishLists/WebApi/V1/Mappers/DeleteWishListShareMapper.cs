/*
 * Turns a delete-share request into a RemoveWishListShareParameter. The wish list id comes from
 * the caller, and the share id is read from the request's "wishListShareId" route value through
 * the injected route data provider. MapResult returns null whatever the service result.
 */
using System;
using System.Net.Http;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;
using Jalnotec.WishLists.WebApi.V1.ApiModels;
using Jalnotec.WishLists.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.WishLists.WebApi.V1.Mappers
{
    public class DeleteWishListShareMapper
        : IDeleteWishListShareMapper
    {
        protected readonly IRouteDataProvider RouteDataProvider;

        public DeleteWishListShareMapper(IRouteDataProvider routeDataProvider)
        {
            this.RouteDataProvider = routeDataProvider;
        }

        public virtual RemoveWishListShareParameter MapParameter(
            System.Guid wishListId,
            HttpRequestMessage request)
        {
            string routeValue = this.RouteDataProvider.GetRouteValue(request, "wishListShareId");
            // A route value of "current", compared without regard to case, leaves WishListShareId
            // null. Any other value is converted with ToGuid, so "CURRENT" gives null and a Guid
            // string gives that Guid.
            return new RemoveWishListShareParameter(wishListId)
            {
                WishListShareId = routeValue.EqualsIgnoreCase("current") ? new System.Guid?() : new System.Guid?(routeValue.ToGuid())
            };
        }

        public virtual WishListModel MapResult(RemoveWishListShareResult serviceResult, HttpRequestMessage request) =>
            null;
    }
}
