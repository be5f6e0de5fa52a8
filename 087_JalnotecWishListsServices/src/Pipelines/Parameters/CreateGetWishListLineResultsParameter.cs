/*
 * Pipe input for turning wish list product entities into line results. It holds the product rows,
 * options for hidden products, top-3 mode and replacement products, an optional product result
 * already loaded, and quantity overrides keyed by line id.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.WishLists.Services.Pipelines.Parameters
{
    public class CreateGetWishListLineResultsParameter : PipeParameterBase
    {
        public CreateGetWishListLineResultsParameter(ICollection<Data.Entities.WishListProduct> wishListProducts)
        {
            this.WishListProducts = wishListProducts;
            // Starts empty, so the pipe's TryGetValue lookups never meet a null map. An entry
            // keyed by a line's id replaces that line's stored quantity.
            this.ChangedSharedListLinesQuantities = new Dictionary<Guid, decimal>();
        }

        public ICollection<Data.Entities.WishListProduct> WishListProducts { get; set; }

        public bool GetHiddenProducts { get; set; }

        public bool Top3Products { get; set; }

        /// <summary>
        /// When set, the pipe uses this instead of querying products.
        /// </summary>
        public GetProductCollectionResult GetProductCollectionResult { get; set; }

        public Dictionary<Guid, decimal> ChangedSharedListLinesQuantities { get; set; }

        public bool GetReplacementProduct { get; set; }
    }
}
