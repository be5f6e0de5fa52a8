/*
 * Carries a target WishListId, an optional second list id, a string-keyed map of int quantities
 * and a sequence of single-line add parameters.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class AddWishListLineCollectionParameter : ParameterBase
    {
        public Guid WishListId { get; set; }

        public Guid? CopyFromWishListId { get; set; }

        public Dictionary<string, int> ChangedListLineQuantities { get; set; }

        public IEnumerable<AddWishListLineParameter> AddWishListLineParameterCollection { get; set; }
    }
}
