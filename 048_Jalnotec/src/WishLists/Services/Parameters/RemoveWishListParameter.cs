/*
 * Wraps the id of the wish list to remove, set through the only constructor.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class RemoveWishListParameter : ParameterBase
    {
        public RemoveWishListParameter(Guid wishListId)
        {
            this.WishListId = wishListId;
        }

        public Guid WishListId { get; set; }
    }
}
