/*
 * Maps an update of one wish-list line. MapParameter takes the list and line ids from the
 * request's route data, converts them to Guids, and copies the editable fields from the body
 * model. MapResult shapes the reply with GetWishListLineMapper and adds whether the quantity was
 * adjusted.
 */
using System.Net.Http;

using Jalnotec.Core.Extensions;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;
using Jalnotec.WishLists.WebApi.V1.ApiModels;
using Jalnotec.WishLists.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.WishLists.WebApi.V1.Mappers
{
    public class PatchWishListLineMapper : IPatchWishListLineMapper
    {
        public PatchWishListLineMapper(IGetWishListLineMapper getWishListLineMapper)
        {
            this.GetWishListLineMapper = getWishListLineMapper;
        }

        protected IGetWishListLineMapper GetWishListLineMapper { get; }

        public virtual UpdateWishListLineParameter MapParameter(WishListLineModel model, HttpRequestMessage request)
        {
            // The route values are read under the keys wishlistid and wishlistlineid and turned
            // into strings for ToGuid.
            var wishListId = request.GetRouteData().Values["wishlistid"].ToString();
            var wishListLineId = request.GetRouteData().Values["wishlistlineid"].ToString();

            // The list and line ids come only from the route; the body's QtyOrdered becomes Qty.
            return new UpdateWishListLineParameter(wishListId.ToGuid(), wishListLineId.ToGuid())
            {
                Qty = model.QtyOrdered,
                UnitOfMeasure = model.UnitOfMeasure,
                SortOrder = model.SortOrder,
                Notes = model.Notes,
                ProductId = model.ProductId
            };
        }

        public virtual WishListLineModel MapResult(UpdateWishListLineResult serviceResult, HttpRequestMessage request)
        {
            var modelResult = this.GetWishListLineMapper.MapResult(serviceResult.GetWishListLineResult, request);
            // IsQtyAdjusted is copied from the update result on top of the line model built by
            // GetWishListLineMapper.
            modelResult.IsQtyAdjusted = serviceResult.IsQtyAdjusted;
            return modelResult;
        }
    }
}
