/*
 * Defines the product shape returned to the storefront: a flat set of product values plus nested
 * pricing, availability, brand and related-product objects. The parameterless constructor leaves
 * everything at its defaults for later assignment. The search constructor copies what a search hit
 * carries, translates only a non-blank sale price label, and passes each image path through the
 * URL helper's CDN step. Every list except AlsoPurchasedProducts starts empty.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Catalog.Services.Dtos
{
    /// <summary>
    /// A product as the storefront API (v1) returns it. The object mapper fills the fields named as
    /// the product's own; the product pipes and handlers fill the rest (prices, availability, units
    /// of measure, images, styles, related products).
    /// </summary>
    public class ProductDto : IPropertiesDictionary
    {
        /// <summary>
        /// The property initializers still run here, so the lists and Properties start empty even
        /// when nothing else is set.
        /// </summary>
        public ProductDto()
        {
        }

        /// <summary>
        /// A product found by search, from the fields the search index holds; the product's own
        /// pipes fill the rest. Image paths go through the CDN when it is on, and the sale price
        /// label is translated.
        /// </summary>
        public ProductDto(ProductSearchResultDto searchResult, ITranslationLocalizer translationLocalizer, IUrlHelper urlHelper)
        {
            // searchResult, translationLocalizer and urlHelper must be non-null, because each is
            // dereferenced without a check. Members the hit doesn't carry, such as pricing,
            // availability, images, styles and related products, keep their defaults.
            this.Id = searchResult.Id;
            this.Name = searchResult.Name;
            this.CustomerName = searchResult.CustomerName;
            this.ShortDescription = searchResult.ShortDescription;
            this.ERPNumber = searchResult.ERPNumber;
            this.UrlSegment = searchResult.UrlSegment;
            this.BasicListPrice = searchResult.BasicListPrice;
            this.BasicSalePrice = searchResult.BasicSalePrice;
            this.BasicSaleStartDate = searchResult.BasicSaleStartDate;
            this.BasicSaleEndDate = searchResult.BasicSaleEndDate;
            // A label that IsBlank reports as blank is kept unchanged, and only other labels go to
            // TranslateLabel.
            this.SalePriceLabel = searchResult.SalePriceLabel.IsBlank() ? searchResult.SalePriceLabel : translationLocalizer.TranslateLabel(searchResult.SalePriceLabel);
            // Each of the three sizes takes the same route through the URL helper, one call per
            // path.
            this.SmallImagePath = urlHelper.CreateCdnLinkIfCdnIsEnabled(searchResult.SmallImagePath);
            this.MediumImagePath = urlHelper.CreateCdnLinkIfCdnIsEnabled(searchResult.MediumImagePath);
            this.LargeImagePath = urlHelper.CreateCdnLinkIfCdnIsEnabled(searchResult.LargeImagePath);
            // The hit's names differ here. ImageAltText becomes AltText and ManufacturerItemNumber
            // becomes ManufacturerItem. Further down, IsQuoteRequired becomes QuoteRequired and
            // StyledProductId becomes StyleParentId.
            this.AltText = searchResult.ImageAltText;
            this.ManufacturerItem = searchResult.ManufacturerItemNumber;
            this.PackDescription = searchResult.PackDescription;
            this.MetaDescription = searchResult.MetaDescription;
            this.MetaKeywords = searchResult.MetaKeywords;
            this.IsActive = searchResult.IsActive;
            this.IsDiscontinued = searchResult.IsDiscontinued;
            this.IsSponsored = searchResult.IsSponsored;
            this.QuoteRequired = searchResult.IsQuoteRequired;
            this.CantBuy = searchResult.CantBuy;
            this.AllowZeroPricing = searchResult.AllowZeroPricing;
            this.TrackInventory = searchResult.TrackInventory;
            this.MinimumOrderQty = searchResult.MinimumOrderQty;
            this.UnitOfMeasure = searchResult.UnitOfMeasure;
            this.UnitOfMeasureDisplay = searchResult.UnitOfMeasureDisplay;
            this.UnitOfMeasureDescription = searchResult.UnitOfMeasureDescription;
            this.CustomerUnitOfMeasure = searchResult.CustomerUnitOfMeasure;
            this.StyleParentId = searchResult.StyledProductId;
            // This constructor is the only place in the class that sets Score and
            // ScoreExplanation. A product built the other way keeps 0 and null until something
            // assigns them.
            this.Score = searchResult.Score;
            this.ScoreExplanation = searchResult.ScoreExplanation;
        }

        /// <summary>
        /// A non-nullable Guid, so an unset id reads as Guid.Empty rather than null.
        /// </summary>
        public Guid Id { get; set; }

        public Guid? OrderLineId { get; set; }

        public string Name { get; set; }

        public string CustomerName { get; set; }

        public string ShortDescription { get; set; }

        public string ERPNumber { get; set; }

        public string ERPDescription { get; set; }

        public string UrlSegment { get; set; }

        public decimal BasicListPrice { get; set; }

        /// <summary>
        /// Nullable, unlike BasicListPrice. A missing sale price is null, while a missing list
        /// price reads 0.
        /// </summary>
        public decimal? BasicSalePrice { get; set; }

        public DateTime? BasicSaleStartDate { get; set; }

        public DateTime? BasicSaleEndDate { get; set; }

        public string SalePriceLabel { get; set; }

        public string SmallImagePath { get; set; }

        public string MediumImagePath { get; set; }

        public string LargeImagePath { get; set; }

        public string AltText { get; set; }

        public string CurrencySymbol { get; set; }

        public bool IsConfigured { get; set; }

        public bool IsFixedConfiguration { get; set; }

        public bool IsActive { get; set; }

        public bool IsDiscontinued { get; set; }

        public bool IsSponsored { get; set; }

        public bool IsHazardousGood { get; set; }

        public bool IsSpecialOrder { get; set; }

        public bool IsGiftCard { get; set; }

        public bool AllowAnyGiftCardAmount { get; set; }

        public bool IsSubscription { get; set; }

        public bool QuoteRequired { get; set; }

        public bool CantBuy { get; set; }

        public bool AllowZeroPricing { get; set; }

        public string ManufacturerItem { get; set; }

        public string PackDescription { get; set; }

        public string ProductCode { get; set; }

        public string PriceCode { get; set; }

        public string Sku { get; set; }

        public string UPCCode { get; set; }

        public string ModelNumber { get; set; }

        public string Unspsc { get; set; }

        public string RoundingRule { get; set; }

        public string TaxCode1 { get; set; }

        public string TaxCode2 { get; set; }

        public string TaxCategory { get; set; }

        public string ShippingClassification { get; set; }

        /// <summary>
        /// The shipping dimensions and weight are strings, and nothing here parses or checks them
        /// as numbers.
        /// </summary>
        public string ShippingLength { get; set; }

        public string ShippingWidth { get; set; }

        public string ShippingHeight { get; set; }

        public string ShippingWeight { get; set; }

        public int QtyPerShippingPackage { get; set; }

        /// <summary>
        /// Null means no override is given, which is distinct from an override of 0.
        /// </summary>
        public decimal? HandlingAmountOverride { get; set; }

        public decimal? ShippingAmountOverride { get; set; }

        public string MetaDescription { get; set; }

        public string MetaKeywords { get; set; }

        public string PageTitle { get; set; }

        public string OpenGraphTitle { get; set; }

        public string OpenGraphImage { get; set; }

        public string OpenGraphUrl { get; set; }

        public string HtmlContent { get; set; }

        public int SortOrder { get; set; }

        public bool HasMsds { get; set; }

        public string VendorNumber { get; set; }

        /// <summary>
        /// The int and decimal boosts are held separately, and nothing here keeps them in step.
        /// </summary>
        public int SearchBoost { get; set; }

        public decimal SearchBoostDecimal { get; set; }

        public double Score { get; set; }

        public ScoreExplanationDto ScoreExplanation { get; set; }

        public int MultipleSaleQty { get; set; }

        public int MinimumOrderQty { get; set; }

        public bool TrackInventory { get; set; }

        public bool CanBackOrder { get; set; }

        /// <summary>
        /// A decimal, while MinimumOrderQty and MultipleSaleQty are ints.
        /// </summary>
        public decimal QtyOnHand { get; set; }

        public bool RequiresRealTimeInventory { get; set; }

        public string UnitOfMeasure { get; set; }

        public string UnitOfMeasureDisplay { get; set; }

        public string UnitOfMeasureDescription { get; set; }

        public string SelectedUnitOfMeasure { get; set; }

        public string SelectedUnitOfMeasureDisplay { get; set; }

        public string CustomerUnitOfMeasure { get; set; }

        /// <summary>
        /// AllowedAddToCart and CanAddToCart are separate flags that both default to false, and
        /// neither is derived from the other here.
        /// </summary>
        public bool AllowedAddToCart { get; set; }

        public bool CanAddToCart { get; set; }

        public bool CanEnterQuantity { get; set; }

        public bool CanViewDetails { get; set; }

        public bool CanAddToWishlist { get; set; }

        public bool CanShowPrice { get; set; }

        public bool CanShowUnitOfMeasure { get; set; }

        public bool CanConfigure { get; set; }

        public bool IsStyleProductParent { get; set; }

        public Guid? StyleParentId { get; set; }

        public Guid? ReplacementProductId { get; set; }

        /// <summary>
        /// Nests another ProductDto whose own lists start empty in turn. ReplacementProductId is
        /// carried separately, and nothing here ties the id to the object.
        /// </summary>
        public ProductDto ReplacementProduct { get; set; }

        public string ProductDetailUrl { get; set; }

        public LegacyConfigurationDto ConfigurationDto { get; set; }

        public ProductPriceDto Pricing { get; set; }

        public AvailabilityDto Availability { get; set; }

        public BrandDto Brand { get; set; }

        public ProductLineDto ProductLine { get; set; }

        public ProductSubscriptionDto ProductSubscription { get; set; }

        /// <summary>
        /// No comparer is passed, so keys use the default case-sensitive string comparison.
        /// </summary>
        public Dictionary<string, string> Properties { get; set; } = new Dictionary<string, string>();

        public List<BadgeDto> Badges { get; set; } = new List<BadgeDto>();

        public List<ProductImageDto> ProductImages { get; set; } = new List<ProductImageDto>();

        public List<ProductUnitOfMeasureDto> ProductUnitOfMeasures { get; set; } = new List<ProductUnitOfMeasureDto>();

        public List<WarehouseDto> Warehouses { get; set; } = new List<WarehouseDto>();

        public List<SpecificationDto> Specifications { get; set; } = new List<SpecificationDto>();

        public List<DocumentDto> Documents { get; set; } = new List<DocumentDto>();

        public List<AttributeTypeDto> AttributeTypes { get; set; } = new List<AttributeTypeDto>();

        public List<StyleTraitDto> StyleTraits { get; set; } = new List<StyleTraitDto>();

        public List<StyledProductDto> StyledProducts { get; set; } = new List<StyledProductDto>();

        public List<ProductDto> CrossSells { get; set; } = new List<ProductDto>();

        public List<ProductDto> Accessories { get; set; } = new List<ProductDto>();

        public List<RelatedProductDto> RelatedProducts { get; set; } = new List<RelatedProductDto>();

        /// <summary>
        /// Has no initializer, so it stays null until assigned, and readers must handle null here
        /// as they need not for the other lists.
        /// </summary>
        public List<ProductDto> AlsoPurchasedProducts { get; set; }
    }
}
