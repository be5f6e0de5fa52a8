namespace Jalnotec.WishLists.Services.Results
{
    using System;
    using System.Collections.Generic;

    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;
    using Jalnotec.WishLists.Services.Results;

    /// <summary>
    /// Represents a WishList Line item to be returned from a Service.
    /// </summary>
    public class WishListLineResult : ResultBase
    {
        /// <summary>
        /// Gets or sets the line id.
        /// </summary>
        /// <value>
        /// The line id.
        /// </value>
        public Guid LineId { get; set; }

        /// <summary>
        /// Gets or sets the product dto.
        /// </summary>
        /// <value>
        /// The product dto.
        /// </value>
        public Catalog.Services.Dtos.ProductDto ProductDto { get; set; }

        /// <summary>
        /// Gets or sets the unit of measure.
        /// </summary>
        /// <value>
        /// The unit of measure.
        /// </value>
        public string UnitOfMeasure { get; set; }

        /// <summary>
        /// Gets or sets the unit of measure display.
        /// </summary>
        /// <value>
        /// The unit of measure display.
        /// </value>
        public string UnitOfMeasureDisplay { get; set; }

        /// <summary>
        /// Gets or sets the QTY ordered.
        /// </summary>
        /// <value>
        /// The QTY ordered.
        /// </value>
        public decimal QtyOrdered { get; set; }

        /// <summary>
        /// Gets or sets the break prices.
        /// </summary>
        /// <value>
        /// The break prices.
        /// </value>
        public ICollection<Core.Plugins.Pricing.BreakPriceDto> BreakPrices { get; set; }

        /// <summary>
        /// Gets or sets the micro site.
        /// </summary>
        /// <value>
        /// The micro site.
        /// </value>
        public string MicroSite { get; set; }
    }

    /// <summary>
    /// Represents a WishList item to be returned from a Service.
    /// </summary>
    public class WishListResult : PagingResultBase
    {
        /// <summary>
        /// Holds one list together with one page of its lines. The paging fields come from
        /// PagingResultBase. GetWishListHandler fills WishListLineResults with only the active,
        /// visible lines on the requested page, not every line on the list.
        /// </summary>
        public WishListResult()
        {
            // Starting with an empty collection lets handlers add lines without a null check.
            // AddUpdateWishListLineCollectionHandler still guards against a caller having set it
            // to null.
            WishListLineResults = new List<WishListLineResult>();
        }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the wish list.
        /// </summary>
        /// <value>
        /// The wish list.
        /// </value>
        public WishList WishList { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the user profile.
        /// </summary>
        /// <value>
        /// The user profile.
        /// </value>
        public UserProfile UserProfile { get; set; }

        /// <summary>
        /// Gets or sets the customer.
        /// </summary>
        /// <value>
        /// The customer.
        /// </value>
        public Customer Customer { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has any lines.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has any lines; otherwise, <c>false</c>.
        /// </value>
        public bool HasAnyLines { get; set; }

        /// <summary>
        /// Gets or sets the wish list line results.
        /// </summary>
        /// <value>
        /// The wish list line results.
        /// </value>
        public IList<WishListLineResult> WishListLineResults { get; set; }
    }
}
