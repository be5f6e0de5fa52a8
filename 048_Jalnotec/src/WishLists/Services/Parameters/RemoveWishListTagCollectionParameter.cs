/*
 * Names a wish list and the ids of the tags to remove from it.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class RemoveWishListTagCollectionParameter : ParameterBase
    {
        /// <summary>
        /// Leaves WishListId at its default and WishListTagIds null, so callers using this form
        /// must set both.
        /// </summary>
        public RemoveWishListTagCollectionParameter()
        {
        }

        public RemoveWishListTagCollectionParameter(Guid wishListId, ICollection<Guid> wishListTagIds)
        {
            this.WishListId = wishListId;
            this.WishListTagIds = wishListTagIds;
        }

        public Guid WishListId { get; set; }

        public ICollection<Guid> WishListTagIds { get; set; }
    }
}
