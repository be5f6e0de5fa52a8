/*
 * Builds the parameter for removing one wish list line, combining the wish list id read from route
 * data with the line id the controller passes in. It returns null as the response model.
 */
namespace Jalnotec.WishLists.WebApi.V1.Mappers
{
    using System;
    using System.Net.Http;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Results;
    using Jalnotec.WishLists.WebApi.V1.ApiModels;
    using Jalnotec.WishLists.WebApi.V1.Mappers.Interfaces;

    public class DeleteWishListLineMapper : IDeleteWishListLineMapper
    {
        public virtual RemoveWishListLineParameter MapParameter(Guid wishListLineId, HttpRequestMessage request)
        {
            var values = request.GetRouteData().Values;
            // The owning list id comes from the route rather than from a method argument, so the
            // calling action's route template must define a wishlistid segment.
            var wishListId = values["wishlistid"].ToString();
            var parameter = new RemoveWishListLineParameter(wishListId.ToGuid(), wishListLineId);
            return parameter;
        }

        public virtual WishListLineModel MapResult(RemoveWishListLineResult serviceResult, HttpRequestMessage request)
        {
            return null;
        }
    }
}
