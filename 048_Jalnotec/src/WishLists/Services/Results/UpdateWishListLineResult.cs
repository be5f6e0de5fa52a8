/*
 * Carries the outcome of updating one wish-list line: quantity and unit of measure, the line
 * entity, the line result and the list result. Quantity and IsQtyAdjusted stay zero and false
 * until a handler sets them.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.WishLists.Services.Results
{
    public class UpdateWishListLineResult : ResultBase
    {
        public GetWishListLineResult GetWishListLineResult { get; set; }

        public decimal Quantity { get; set; }

        public string UnitOfMeasure { get; set; }

        public string UnitOfMeasureDisplay { get; set; }

        public GetWishListResult GetWishListResult { get; set; }

        public WishListProduct WishListLine { get; set; }

        public bool IsQtyAdjusted { get; set; }
    }
}
