/*
 * Input for the CreateGetWishListLineResults pipe: the wish list product entities to map, flags
 * shaping the product lookup, an optional preloaded product collection result, and quantity
 * overrides keyed by line id.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.WishLists.Services.Pipelines.Parameters
{
    public class CreateGetWishListLineResultsParameter : PipeParameterBase
    {
        public CreateGetWishListLineResultsParameter(ICollection<WishListProduct> wishListProducts)
        {
            this.WishListProducts = wishListProducts;
            // The pipe calls TryGetValue on this map without a null check, so it must not be set
            // to null.
            this.ChangedSharedListLinesQuantities = new Dictionary<Guid, decimal>();
        }

        public ICollection<WishListProduct> WishListProducts { get; set; }

        public bool GetHiddenProducts { get; set; }

        public bool Top3Products { get; set; }

        public GetProductCollectionResult GetProductCollectionResult { get; set; }

        public Dictionary<Guid, decimal> ChangedSharedListLinesQuantities { get; set; }

        public bool GetReplacementProduct { get; set; }
    }
}
