/*
 * Describes one wish-list line: its id, product data as both DTO and entity, quantity and unit of
 * measure, break prices, notes, creator, visibility, sort order and a replacement-product result.
 * The owning list's result and the raw line entity travel with it for handlers that need them.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.WishLists.Services.Results
{
    public class GetWishListLineResult : ResultBase
    {
        public Guid LineId { get; set; }

        public ProductDto ProductDto { get; set; }

        public Product Product { get; set; }

        public string UnitOfMeasure { get; set; }

        public string UnitOfMeasureDisplay { get; set; }

        public decimal QtyOrdered { get; set; }

        /// <summary>
        /// No initializer, so this is null rather than an empty collection until a handler fills
        /// it.
        /// </summary>
        public ICollection<BreakPriceDto> BreakPrices { get; set; }

        public string MicroSite { get; set; }

        public GetWishListResult GetWishListResult { get; set; }

        public WishListProduct WishListLine { get; set; }

        public DateTimeOffset CreatedOn { get; set; }

        public string Notes { get; set; }

        public UserProfile CreatedBy { get; set; }

        public bool IsSharedLine { get; set; }

        public bool IsVisible { get; set; }

        public int SortOrder { get; set; }
        
        public GetProductResult ReplacementProductResult { get; set; }
    }
}
