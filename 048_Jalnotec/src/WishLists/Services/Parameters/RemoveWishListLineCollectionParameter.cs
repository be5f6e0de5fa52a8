/*
 * Names a wish list and the ids of the lines to remove from it. The constructor takes both and
 * stores the collection reference as given.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class RemoveWishListLineCollectionParameter : ParameterBase
    {
        public RemoveWishListLineCollectionParameter(Guid wishListId, ICollection<Guid> wishListLineIds)
        {
            this.WishListId = wishListId;
            this.WishListLineIds = wishListLineIds;
        }

        public Guid WishListId { get; set; }

        public ICollection<Guid> WishListLineIds { get; set; }
    }
}
