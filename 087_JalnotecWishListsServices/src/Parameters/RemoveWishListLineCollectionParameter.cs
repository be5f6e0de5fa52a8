/*
 * Input for removing several lines from one wish list. The constructor takes both the list id and
 * the ids of the lines to remove.
 */
using System;
using Jalnotec.Core.Services;
using System.Collections.Generic;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class RemoveWishListLineCollectionParameter : ParameterBase
    {
        public RemoveWishListLineCollectionParameter(Guid wishListId, ICollection<Guid> wishListLineIds)
        {
            WishListId = wishListId;
            WishListLineIds = wishListLineIds;
        }

        public Guid WishListId { get; set; }

        public ICollection<Guid> WishListLineIds { get; set; }
    }
}
