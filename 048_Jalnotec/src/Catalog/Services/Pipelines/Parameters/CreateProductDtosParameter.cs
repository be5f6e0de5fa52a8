/*
 * Carries the batch-level inputs for turning a list of products into product DTOs: the products,
 * optional category, brand and product line ids, product settings, and per-product price and
 * availability parameters. It also holds flags for which extra data to load. It can be seeded from
 * a GetProductsParameterBase, and CreateProductDtoParameter copies most of its flags into each
 * per-product parameter.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Parameters
{
    public class CreateProductDtosParameter : PipeParameterBase
    {
        /// <summary>
        /// Defaults to true; the seeding constructor replaces it with the source's value.
        /// </summary>
        public bool EnforceRestrictions { get; set; } = true;

        /// <summary>
        /// Both parameter lists start empty rather than null, so callers can add to or enumerate
        /// them without a check.
        /// </summary>
        public IList<GetProductPriceParameter> GetProductPriceParameters { get; set; } =
            new List<GetProductPriceParameter>();

        public IList<GetProductAvailabilityParameter> GetProductAvailabilityParameters { get; set; } =
            new List<GetProductAvailabilityParameter>();

        public IList<ProductDto> SearchResultProductDtos { get; set; } = new List<ProductDto>();

        /// <summary>
        /// The true default holds for the parameterless constructor only; the seeding constructor
        /// copies the source's value over it.
        /// </summary>
        public bool GetPrices { get; set; } = true;

        public CreateProductDtosParameter()
        {
        }

        /// <summary>
        /// Copies fifteen flags and settings from the products query. ExcludeAvailability,
        /// ExcludeCustomProperties, MakeBrandUrl, UnitOfMeasure, the request-kind flags and the ids
        /// stay at their defaults, so a caller that needs them must set them afterwards.
        /// </summary>
        public CreateProductDtosParameter(GetProductsParameterBase getProductsParameter)
        {
            this.EnforceRestrictions = getProductsParameter.EnforceRestrictions;
            this.GetPrices = getProductsParameter.GetPrices;
            this.GetProductStyles = getProductsParameter.GetProductStyles;
            this.GetAttributeValues = getProductsParameter.GetAttributeValues;
            this.GetDocuments = getProductsParameter.GetDocuments;
            this.GetHtmlContent = getProductsParameter.GetHtmlContent;
            this.GetSpecifications = getProductsParameter.GetSpecifications;
            this.GetCrossSells = getProductsParameter.GetCrossSells;
            this.GetAccessories = getProductsParameter.GetAccessories;
            this.GetWarehouses = getProductsParameter.GetWarehouses;
            this.GetRelatedProducts = getProductsParameter.GetRelatedProducts;
            this.IncludeAttributes = getProductsParameter.IncludeAttributes;
            this.IncludeAlternateInventory = getProductsParameter.IncludeAlternateInventory;
            this.GetBrand = getProductsParameter.GetBrand;
            this.GetBadges = getProductsParameter.GetBadges;
        }

        public bool ReplaceProducts { get; set; }

        public bool IgnoreIsConfigured { get; set; }

        public bool IgnoreCantBuy { get; set; }

        public bool SkipLoadingConfigurations { get; set; }

        public bool FoundWithSearch { get; set; }

        public Guid? CategoryId { get; set; }

        public Guid? BrandId { get; set; }

        public Guid? ProductLineId { get; set; }

        /// <summary>
        /// Virtual, so a derived parameter type can override how the settings result is stored or
        /// produced.
        /// </summary>
        public virtual GetProductSettingsResult GetProductSettingsResult { get; set; }

        /// <summary>
        /// Has no initializer and is null until assigned, unlike the DTO and parameter lists above.
        /// </summary>
        public IList<Product> Products { get; set; }

        public bool GetProductStyles { get; set; }

        public bool GetAttributeValues { get; set; }

        public bool GetDocuments { get; set; }

        public bool GetHtmlContent { get; set; }

        public bool GetSpecifications { get; set; }

        public bool GetCrossSells { get; set; }

        public bool GetAccessories { get; set; }

        public bool GetWarehouses { get; set; }

        public bool GetRelatedProducts { get; set; }

        public bool IsCrossSellsRequest { get; set; }

        public bool IsConfigurationRequest { get; set; }

        public bool IsRelatedProductsRequest { get; set; }

        public string IncludeAttributes { get; set; }

        public bool ExcludeAvailability { get; set; }

        public bool ExcludeCustomProperties { get; set; }

        public bool IncludeAlternateInventory { get; set; }

        public string UnitOfMeasure { get; set; }

        public bool GetBrand { get; set; }

        public bool MakeBrandUrl { get; set; }

        public bool GetBadges { get; set; }

        public bool GetReplacementProduct { get; set; }
    }
}
