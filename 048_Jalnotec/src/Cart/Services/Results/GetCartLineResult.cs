/*
 * Holds one cart line's computed pricing, quantity and inventory flags beside the OrderLine entity
 * and its ProductDto.
 */
namespace Jalnotec.Cart.Services.Results
{
    using System.Collections.Generic;
    using Jalnotec.Cart.Services.Dtos;
    using Jalnotec.Catalog.Services.Dtos;
    using BreakPriceDto = Jalnotec.Core.Plugins.Pricing.BreakPriceDto;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    /// <summary>
    /// One cart line with its product, prices and inventory, and the cart result it belongs to.
    /// </summary>
    public class GetCartLineResult : ResultBase
    {
        /// <summary>
        /// Points back to the owning cart result, whose CartLineResults collection holds this
        /// object, so the two reference each other.
        /// </summary>
        public GetCartResult GetCartResult { get; set; }

        public OrderLine CartLine { get; set; }

        public ProductDto ProductDto { get; set; }

        public decimal QtyPerBaseUnitOfMeasure { get; set; }

        /// <summary>
        /// The alias fixes BreakPriceDto to the pricing plugin's type. BreakPrices starts null,
        /// unlike SectionOptions, which starts as an empty list.
        /// </summary>
        public ICollection<BreakPriceDto> BreakPrices { get; set; }

        public bool IsDiscounted { get; set; }

        public decimal ExtendedUnitNetPrice { get; set; }

        public bool QuoteRequired { get; set; }

        public decimal QtyLeft { get; set; }

        public bool HasInsufficientInventory { get; set; }

        public bool FailedToGetRealTimeInventory { get; set; }

        public bool IsRestricted { get; set; }

        public ICollection<SectionOptionDto> SectionOptions { get; set; } = new List<SectionOptionDto>();
    }
}
