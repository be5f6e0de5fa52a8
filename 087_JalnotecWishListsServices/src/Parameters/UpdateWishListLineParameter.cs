/*
 * Input for updating one wish list line. The constructor fixes the list and line ids. The other
 * properties carry the product, unit of measure, quantity, notes and sort order, plus wish list
 * and product results the caller may have loaded already. ReorderLines and OldSortOrder carry the
 * data for moving the line.
 */
using System;
using Jalnotec.Core.Services;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class UpdateWishListLineParameter : ParameterBase
    {
        public UpdateWishListLineParameter(Guid wishListId, Guid wishListLineId)
        {
            WishListId = wishListId;
            WishListLineId = wishListLineId;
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
