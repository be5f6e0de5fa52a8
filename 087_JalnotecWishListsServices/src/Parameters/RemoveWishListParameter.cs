/*
 * Input for removing a wish list, named by the id passed to the constructor.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class RemoveWishListParameter : ParameterBase
    {
        public RemoveWishListParameter(Guid wishListId)
        {
            WishListId = wishListId;
        }

        public Guid WishListId { get; set; }
    }
}
