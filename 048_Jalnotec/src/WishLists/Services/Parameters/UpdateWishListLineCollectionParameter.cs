/*
 * Targets a wish list for a line-collection update, with a map of changed quantities keyed by line
 * id.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class UpdateWishListLineCollectionParameter : ParameterBase
    {
        public UpdateWishListLineCollectionParameter(Guid wishListId, bool includeListLines)
        {
            WishListId = wishListId;
            // After construction the map is empty rather than null, unless it is reassigned later.
            this.ChangedSharedListLinesQuantities = new Dictionary<Guid, decimal>();
            this.IncludeListLines = includeListLines;
        }

        /// <summary>
        /// Shorthand that sets IncludeListLines to false.
        /// </summary>
        public UpdateWishListLineCollectionParameter(Guid wishListId)
            : this(wishListId, false)
        { }

        public Guid WishListId { get; set; }

        public Dictionary<Guid, decimal> ChangedSharedListLinesQuantities { get; set; }

        public bool IncludeListLines { get; set; }
    }
}
