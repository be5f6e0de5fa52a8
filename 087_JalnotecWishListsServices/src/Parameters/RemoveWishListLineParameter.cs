/*
 * Input for removing a single line. The constructor takes the line's wish list id and its own id.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class RemoveWishListLineParameter : ParameterBase
    {
        public RemoveWishListLineParameter(Guid wishListId, Guid wishListLineId)
        {
            WishListId = wishListId;
            WishListLineId = wishListLineId;
        }

        public Guid WishListId { get; set; }

        public Guid WishListLineId { get; set; }
    }
}
