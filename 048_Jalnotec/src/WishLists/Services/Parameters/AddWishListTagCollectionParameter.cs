/*
 * Groups several AddWishListTagParameter items under one WishListId; each item also carries its
 * own WishListId.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class AddWishListTagCollectionParameter : ParameterBase
    {
        public Guid WishListId { get; set; }

        public IEnumerable<AddWishListTagParameter> AddWishListTagParameterCollection { get; set; }
    }
}
