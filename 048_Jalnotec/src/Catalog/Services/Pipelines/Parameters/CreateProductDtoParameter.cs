/*
 * Holds the inputs for building one product DTO: the product entity with its category, brand and
 * product line, the per-product price and availability parameters, and flags choosing which extra
 * data to load. It can be filled from the batch-level CreateProductDtosParameter through the
 * copying constructor. The per-product fields are then set separately, because that constructor
 * does not touch them.
 */
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Parameters
{
    public class CreateProductDtoParameter : PipeParameterBase
    {
        /// <summary>
        /// Starts as an empty list so readers need no null check; the copying constructor replaces
        /// it with the source's list object, so both parameters then refer to one list.
        /// </summary>
        public IList<ProductDto> SearchResultProductDtos { get; set; } = new List<ProductDto>();

        /// <summary>
        /// The true default holds only for the parameterless constructor; the copying constructor
        /// overwrites it with the source value, which is false unless set there, because
        /// CreateProductDtosParameter gives it no initializer.
        /// </summary>
        public bool IncludeAlternateInventory { get; set; } = true;

        public CreateProductDtoParameter()
        {
        }

        /// <summary>
        /// Copies the batch-wide flags and settings from the batch parameter. Product, Category,
        /// Brand, ProductLine, the price and availability parameters, UnitOfMeasure and
        /// GetReplacementProduct are not copied and stay null or false until assigned.
        /// </summary>
        public CreateProductDtoParameter(CreateProductDtosParameter createProductDtosParameter)
        {
            this.FoundWithSearch = createProductDtosParameter.FoundWithSearch;
            this.SearchResultProductDtos = createProductDtosParameter.SearchResultProductDtos;
            this.GetProductSettingsResult = createProductDtosParameter.GetProductSettingsResult;
            this.IgnoreIsConfigured = createProductDtosParameter.IgnoreIsConfigured;
            this.IgnoreCantBuy = createProductDtosParameter.IgnoreCantBuy;
            this.SkipLoadingConfigurations = createProductDtosParameter.SkipLoadingConfigurations;
            this.GetPrices = createProductDtosParameter.GetPrices;
            this.GetProductStyles = createProductDtosParameter.GetProductStyles;
            this.GetAttributeValues = createProductDtosParameter.GetAttributeValues;
            this.GetDocuments = createProductDtosParameter.GetDocuments;
            this.GetHtmlContent = createProductDtosParameter.GetHtmlContent;
            this.GetSpecifications = createProductDtosParameter.GetSpecifications;
            this.GetCrossSells = createProductDtosParameter.GetCrossSells;
            this.GetAccessories = createProductDtosParameter.GetAccessories;
            this.GetWarehouses = createProductDtosParameter.GetWarehouses;
            this.GetRelatedProducts = createProductDtosParameter.GetRelatedProducts;
            this.IncludeAttributes = createProductDtosParameter.IncludeAttributes;
            this.ExcludeAvailability = createProductDtosParameter.ExcludeAvailability;
            this.ExcludeCustomProperties = createProductDtosParameter.ExcludeCustomProperties;
            this.IncludeAlternateInventory = createProductDtosParameter.IncludeAlternateInventory;
            this.GetBrand = createProductDtosParameter.GetBrand;
            this.MakeBrandUrl = createProductDtosParameter.MakeBrandUrl;
            this.GetBadges = createProductDtosParameter.GetBadges;
        }

        public Product Product { get; set; }

        public Category Category { get; set; }

        public Brand Brand { get; set; }

        public ProductLine ProductLine { get; set; }

        /// <summary>
        /// Copied from the batch parameter, so every DTO parameter built from one batch parameter
        /// sees the same value.
        /// </summary>
        public bool FoundWithSearch { get; set; }

        /// <summary>
        /// Price and availability inputs for this single product; both constructors leave them
        /// null.
        /// </summary>
        public GetProductPriceParameter GetProductPriceParameter { get; set; }

        public GetProductAvailabilityParameter GetProductAvailabilityParameter { get; set; }

        public GetProductSettingsResult GetProductSettingsResult { get; set; }

        public bool IgnoreIsConfigured { get; set; }

        public bool IgnoreCantBuy { get; set; }

        public bool SkipLoadingConfigurations { get; set; }

        public bool GetPrices { get; set; }

        public bool GetProductStyles { get; set; }

        public bool GetAttributeValues { get; set; }

        public bool GetDocuments { get; set; }

        public bool GetHtmlContent { get; set; }

        public bool GetSpecifications { get; set; }

        public bool GetCrossSells { get; set; }

        public bool GetAccessories { get; set; }

        public bool GetWarehouses { get; set; }

        public bool GetRelatedProducts { get; set; }

        /// <summary>
        /// A single string passed through unchanged; its format is decided by the code that reads
        /// it.
        /// </summary>
        public string IncludeAttributes { get; set; }

        public bool ExcludeAvailability { get; set; }

        public bool ExcludeCustomProperties { get; set; }

        public string UnitOfMeasure { get; set; }

        public bool GetBrand { get; set; }

        public bool MakeBrandUrl { get; set; }

        public bool GetBadges { get; set; }

        public bool GetReplacementProduct { get; set; }
    }
}
