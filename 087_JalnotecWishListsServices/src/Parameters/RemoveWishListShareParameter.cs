/*
 * Input for removing sharing from a wish list. The list id is required, while the share id is
 * optional.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class RemoveWishListShareParameter : ParameterBase
    {
        public RemoveWishListShareParameter(Guid wishListId)
        {
            WishListId = wishListId;
        }

        public Guid WishListId { get; set; }

        public Guid? WishListShareId { get; set; }
    }
}
