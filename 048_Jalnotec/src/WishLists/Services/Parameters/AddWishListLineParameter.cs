/*
 * Describes one line to add: list, line and product ids, a unit of measure and a quantity that may
 * be null.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class AddWishListLineParameter : ParameterBase
    {
        public Guid WishListId { get; set; }

        public Guid WishListLineId { get; set; }

        public Guid ProductId { get; set; }

        public string UnitOfMeasure { get; set; }

        public decimal? Qty { get; set; }
    }
}
