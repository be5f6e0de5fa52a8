/*
 * Input for removing tags from a wish list, holding the list id and the ids of the tags.
 */
using System;
using Jalnotec.Core.Services;
using System.Collections.Generic;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class RemoveWishListTagCollectionParameter : ParameterBase
    {
        /// <summary>
        /// This empty form leaves WishListId as Guid.Empty and WishListTagIds as null until the
        /// properties are set.
        /// </summary>
        public RemoveWishListTagCollectionParameter()
        {
        }

        public RemoveWishListTagCollectionParameter(Guid wishListId, ICollection<Guid> wishListTagIds)
        {
            WishListId = wishListId;
            WishListTagIds = wishListTagIds;
        }

        public Guid WishListId { get; set; }

        public ICollection<Guid> WishListTagIds { get; set; }
    }
}
