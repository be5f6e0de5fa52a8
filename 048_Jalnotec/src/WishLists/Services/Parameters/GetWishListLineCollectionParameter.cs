/*
 * Paged query for the lines of one wish list, with an optional text query.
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
        /// Starts as an empty map, so readers get a dictionary even when the caller sets none.
        /// </summary>
        public Dictionary<Guid, decimal> ChangedSharedListLinesQuantities { get; set; } = new Dictionary<Guid, decimal>();
    }
}
