/*
 * Turns a batch add-lines request into a single service parameter, and returns an empty collection
 * as the response model. MapParameter takes the target wish list id from the request's route data,
 * along with an optional source list id. It then builds one AddWishListLineParameter for each line
 * in the body. MapResult ignores the service result.
 */
namespace Jalnotec.WishLists.WebApi.V1.Mappers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.WishLists.Services;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Results;
    using Jalnotec.WishLists.WebApi.V1.ApiModels;
    using Jalnotec.WishLists.WebApi.V1.Mappers.Interfaces;

    public class BatchWishListLineMapper : IBatchWishListLineMapper
    {
        public virtual AddWishListLineCollectionParameter MapParameter(WishListLineCollectionModel model, HttpRequestMessage request)
        {
            var values = request.GetRouteData().Values;
            var wishListId = values["wishlistid"].ToString();
            // Set only when the route data carries a copyFromWishListId key; otherwise it stays
            // null, so no source list is passed on.
            Guid? copyFromWishListId = values.Keys.Contains("copyFromWishListId") ? values["copyFromWishListId"].ToString().ToGuid() : (Guid?)null;

            var addWishListLineParameters = new List<AddWishListLineParameter>();
            foreach (var wishListLine in model.WishListLines)
            {
                // A missing unit of measure becomes an empty string, so UnitOfMeasure never holds
                // null in the parameters built here.
                var addWishListLineParameter = new AddWishListLineParameter()
                {
                    ProductId = wishListLine.ProductId,
                    Qty = wishListLine.QtyOrdered,
                    UnitOfMeasure = wishListLine.UnitOfMeasure ?? string.Empty
                };

                addWishListLineParameters.Add(addWishListLineParameter);
            }

            var parameter = new AddWishListLineCollectionParameter
            {
                WishListId = wishListId.ToGuid(),
                CopyFromWishListId = copyFromWishListId,
                ChangedListLineQuantities = model.ChangedListLineQuantities,
                AddWishListLineParameterCollection = addWishListLineParameters,
            };

            return parameter;
        }

        public virtual WishListLineCollectionModel MapResult(AddWishListLineCollectionResult serviceResult, HttpRequestMessage request)
        {
            // Built fresh on every call with an empty line list, so the caller gets no line data
            // back whatever the service added.
            return new WishListLineCollectionModel() { WishListLines = new List<WishListLineModel>() };
        }
    }
}
