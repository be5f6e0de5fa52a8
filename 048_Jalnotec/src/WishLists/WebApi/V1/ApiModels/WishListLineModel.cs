/*
 * Carries one list line across the API and has no behaviour of its own. The same shape is returned
 * by the line mappers and accepted as the body of the post and patch line mappers.
 */
namespace Jalnotec.WishLists.WebApi.V1.ApiModels
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Core.Plugins.Pricing;
    using Jalnotec.Core.WebApi;

    /// <summary>
    /// A list line: the product's fields (mapped by name from its ProductDto, its Id as ProductId),
    /// then the line's own quantity, unit, notes, order and sharing.
    /// </summary>
    public class WishListLineModel : BaseModel
    {
        public Guid Id { get; set; }

        public Guid ProductId { get; set; }

        public string ProductUri { get; set; }

        public string SmallImagePath { get; set; }

        public string ShortDescription { get; set; }

        public string ErpNumber { get; set; }

        public string CustomerName { get; set; }

        public string ManufacturerItem { get; set; }

        /// <summary>
        /// This is nullable, unlike SortOrder, so a missing quantity can be told apart from a
        /// quantity of zero.
        /// </summary>
        public decimal? QtyOrdered { get; set; }

        public string UnitOfMeasure { get; set; }

        public string UnitOfMeasureDisplay { get; set; }

        public string SelectedUnitOfMeasure { get; set; }

        public List<ProductUnitOfMeasureDto> ProductUnitOfMeasures { get; set; }

        public ICollection<BreakPriceDto> BreakPrices { get; set; }

        public ProductDto ReplacementProduct { get; set; }

        public DateTime? CreatedOn { get; set; }

        public string CreatedByDisplayName { get; set; }

        public string Notes { get; set; }

        /// <summary>
        /// IsSharedLine and IsVisible are nullable, so a body that leaves them out reads as null
        /// rather than false.
        /// </summary>
        public bool? IsSharedLine { get; set; }

        public bool? IsVisible { get; set; }

        /// <summary>
        /// This is a plain int, so a line with no order set reads as 0.
        /// </summary>
        public int SortOrder { get; set; }

        /// <summary>
        /// CanAddToCart and IsQtyAdjusted are plain bools, so when they are absent they read as
        /// false.
        /// </summary>
        public bool CanAddToCart { get; set; }

        public bool IsQtyAdjusted { get; set; }
    }
}
