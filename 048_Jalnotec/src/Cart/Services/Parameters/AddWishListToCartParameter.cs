/*
 * Input for copying a wish list into a cart, with optional replacement quantities for particular
 * shared-list lines.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.Cart.Services.Parameters
{
    public class AddWishListToCartParameter : ParameterBase
    {
        public Guid? CartId { get; set; }

        public Guid WishListId { get; set; }

        /// <summary>
        /// Keyed by line id, with the new quantity as the value. It starts as an empty dictionary,
        /// so it is null only if a caller assigns null.
        /// </summary>
        public Dictionary<Guid, decimal> ChangedSharedListLinesQuantities { get; set; } = new Dictionary<Guid, decimal>();
    }
}
