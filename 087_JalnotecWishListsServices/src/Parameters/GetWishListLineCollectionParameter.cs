/*
 * Paged input for reading the lines of one wish list, with an optional text query and per-line
 * quantity overrides.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class GetWishListLineCollectionParameter : PagingParameterBase
    {
        public Guid WishListId { get; set; }

        public string Query { get; set; }

        /// <summary>
        /// Starts as an empty dictionary, so callers can add entries without creating one.
        /// </summary>
        public Dictionary<Guid, decimal> ChangedSharedListLinesQuantities { get; set; } = new();
    }
}
