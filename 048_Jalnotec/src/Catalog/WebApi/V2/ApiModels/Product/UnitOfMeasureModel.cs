/*
 * Represents a unit of measure in API responses. It is built either from a product's own base unit
 * or from one of the product's search units. The two constructors fill the same seven properties
 * from different sources.
 */
namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    using System;
    using System.Linq;
    using Jalnotec.Catalog.Services.V2.Dtos.Product;
    using Jalnotec.Core.Plugins.Search.Dtos;

    public class UnitOfMeasureModel
    {
        public UnitOfMeasureModel()
        {
        }

        /// <summary>
        /// Builds the entry for the product's base unit: Id stays Guid.Empty and the quantity per
        /// base unit is 1, because a base unit converts to itself one to one.
        /// </summary>
        public UnitOfMeasureModel(ProductDto productDto)
        {
            this.Id = Guid.Empty;
            this.UnitOfMeasure = productDto.UnitOfMeasure;
            this.UnitOfMeasureDisplay = productDto.UnitOfMeasureDisplay;
            this.Description = productDto.UnitOfMeasureDescription;
            this.QtyPerBaseUnitOfMeasure = 1;
            // Falls back to "No Rounding" when ProductDetail or its RoundingRule is null.
            this.RoundingRule = productDto.ProductDetail?.RoundingRule ?? "No Rounding";
            // The base unit is the default only when no search unit claims it. For example, units
            // [Case (default), Box] give false, while [Case, Box] or an empty list give true.
            this.IsDefault = !productDto.SearchUnitOfMeasures.Any(o => o.IsDefault);
        }

        public UnitOfMeasureModel(SearchUnitOfMeasureDto searchUnitOfMeasureDto)
        {
            this.Id = searchUnitOfMeasureDto.Id;
            this.UnitOfMeasure = searchUnitOfMeasureDto.UnitOfMeasure;
            this.UnitOfMeasureDisplay = searchUnitOfMeasureDto.UnitOfMeasureDisplay;
            this.Description = searchUnitOfMeasureDto.Description;
            this.QtyPerBaseUnitOfMeasure = searchUnitOfMeasureDto.QtyPerBaseUnitOfMeasure;
            this.RoundingRule = searchUnitOfMeasureDto.RoundingRule;
            this.IsDefault = searchUnitOfMeasureDto.IsDefault;
        }

        public Guid Id { get; set; }

        public string UnitOfMeasure { get; set; }

        public string UnitOfMeasureDisplay { get; set; }

        public string Description { get; set; }

        public decimal QtyPerBaseUnitOfMeasure { get; set; }

        public string RoundingRule { get; set; }

        public bool IsDefault { get; set; }
    }
}
