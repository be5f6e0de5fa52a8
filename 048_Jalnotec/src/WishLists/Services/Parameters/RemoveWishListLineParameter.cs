/*
 * Names a single line of a single wish list for removal; both ids must be passed to the
 * constructor.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class RemoveWishListLineParameter : ParameterBase
    {
        public RemoveWishListLineParameter(Guid wishListId, Guid wishListLineId)
        {
            this.WishListId = wishListId;
            this.WishListLineId = wishListLineId;
        }

        public Guid WishListId { get; set; }

        public Guid WishListLineId { get; set; }
    }
}
