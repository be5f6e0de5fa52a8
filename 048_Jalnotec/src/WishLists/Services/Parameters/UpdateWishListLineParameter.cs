/*
 * Describes changes to one line of a wish list: product, unit of measure, nullable quantity, notes
 * and sort order. It can also carry optional preloaded wish list and product collection results.
 */
using System;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Services;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class UpdateWishListLineParameter : ParameterBase
    {
        /// <summary>
        /// Only WishListId and WishListLineId are set here; the other members keep their defaults
        /// until assigned.
        /// </summary>
        public UpdateWishListLineParameter(Guid wishListId, Guid wishListLineId)
        {
            this.WishListId = wishListId;
            this.WishListLineId = wishListLineId;
        }

        public Guid WishListId { get; set; }

        public Guid WishListLineId { get; set; }

        public Guid ProductId { get; set; }

        public string UnitOfMeasure { get; set; }

        public decimal? Qty { get; set; }

        public string Notes { get; set; }

        public int SortOrder { get; set; }

        public GetWishListResult GetWishListResult { get; set; }

        public GetProductCollectionResult GetProductCollectionResult { get; set; }

        public bool ReorderLines { get; set; }

        public int OldSortOrder { get; set; }
    }
}
