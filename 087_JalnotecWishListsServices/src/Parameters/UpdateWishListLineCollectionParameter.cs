/*
 * Input for updating the lines of a wish list. It is built from the list id and a flag for whether
 * to include list lines.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class UpdateWishListLineCollectionParameter : ParameterBase
    {
        public UpdateWishListLineCollectionParameter(Guid wishListId, bool includeListLines)
        {
            WishListId = wishListId;
            // The quantity map always starts empty, so it is not null unless a caller replaces it.
            ChangedSharedListLinesQuantities = new Dictionary<Guid, decimal>();
            IncludeListLines = includeListLines;
        }

        /// <summary>
        /// This form leaves IncludeListLines false.
        /// </summary>
        public UpdateWishListLineCollectionParameter(Guid wishListId)
            : this(wishListId, false)
        {
        }

        public Guid WishListId { get; set; }

        public Dictionary<Guid, decimal> ChangedSharedListLinesQuantities { get; set; }

        public bool IncludeListLines { get; set; }
    }
}
