/*
 * Input for adding tags to a wish list. It holds the list id and the tags to add, and each tag
 * entry repeats that list id next to its tag text.
 */
using System;
using Jalnotec.Core.Services;
using System.Collections.Generic;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class AddWishListTagCollectionParameter : ParameterBase
    {
        public Guid WishListId { get; set; }

        public IEnumerable<AddWishListTagParameter> AddWishListTagParameterCollection { get; set; }
    }

    public class AddWishListTagParameter : ParameterBase
    {
        public Guid WishListId { get; set; }

        public string Tag { get; set; }
    }
}
