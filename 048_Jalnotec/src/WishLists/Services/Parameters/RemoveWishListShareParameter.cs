/*
 * Names a wish list for share removal.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class RemoveWishListShareParameter : ParameterBase
    {
        public RemoveWishListShareParameter(Guid wishListId)
        {
            this.WishListId = wishListId;
        }

        public Guid WishListId { get; set; }

        /// <summary>
        /// Not set by the constructor, so it stays null unless assigned.
        /// </summary>
        public Guid? WishListShareId { get; set; }
    }
}
