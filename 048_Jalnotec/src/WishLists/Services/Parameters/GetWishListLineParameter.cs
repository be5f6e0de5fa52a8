/*
 * Identifies one line of one wish list, with both ids set by the constructor. It can also carry an
 * already loaded wish list result and product collection result, alongside option flags.
 */
using System;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Services;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class GetWishListLineParameter : ParameterBase
    {
        public GetWishListLineParameter(Guid wishListId, Guid wishListLineId)
        {
            this.WishListId = wishListId;
            this.WishListLineId = wishListLineId;
        }

        public Guid WishListId { get; set; }

        public Guid WishListLineId { get; set; }

        public bool GetHiddenProducts { get; set; }

        public bool ExcludeListLines { get; set; }

        /// <summary>
        /// Both preloaded result properties start null until assigned.
        /// </summary>
        public GetWishListResult GetWishListResult { get; set; }

        public GetProductCollectionResult GetProductCollectionResult { get; set; }

        public bool GetReplacementProduct { get; set; }
    }
}
