/*
 * Input for reading one wish list line, named by the list id and line id given to the constructor.
 * Callers can attach wish list and product collection results they have already loaded. Flags
 * cover hidden products, excluding list lines and replacement products.
 */
using System;
using Jalnotec.Core.Services;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class GetWishListLineParameter : ParameterBase
    {
        public GetWishListLineParameter(Guid wishListId, Guid wishListLineId)
        {
            WishListId = wishListId;
            WishListLineId = wishListLineId;
        }

        public Guid WishListId { get; set; }

        public Guid WishListLineId { get; set; }

        public bool GetHiddenProducts { get; set; }

        public bool ExcludeListLines { get; set; }

        public GetWishListResult GetWishListResult { get; set; }

        public GetProductCollectionResult GetProductCollectionResult { get; set; }

        public bool GetReplacementProduct { get; set; }
    }
}
