/*
 * Input for adding lines to a wish list. It names the target list, an optional list to copy from,
 * a map of changed quantities keyed by string, and the lines to add. Each line gives its list,
 * line id, product, unit of measure and an optional quantity.
 */
using System;
using Jalnotec.Core.Services;
using System.Collections.Generic;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class AddWishListLineCollectionParameter : ParameterBase
    {
        public Guid WishListId { get; set; }

        public Guid? CopyFromWishListId { get; set; }

        public Dictionary<string, int> ChangedListLineQuantities { get; set; }

        public IEnumerable<AddWishListLineParameter> AddWishListLineParameterCollection { get; set; }
    }

    public class AddWishListLineParameter : ParameterBase
    {
        public Guid WishListId { get; set; }

        public Guid WishListLineId { get; set; }

        public Guid ProductId { get; set; }

        public string UnitOfMeasure { get; set; }

        /// <summary>
        /// Nullable, so a line can be described without a quantity.
        /// </summary>
        public decimal? Qty { get; set; }
    }
}
