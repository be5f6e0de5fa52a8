/*
 * Turns a catalog product DTO into the API response model. The DTO constructor copies scalar
 * fields directly and converts each nested DTO or DTO collection into its matching model. It
 * leaves that member null when the source is null. Unit-of-measure entries are the exception: they
 * are always built, starting with one taken from the product itself. Optional members carry
 * Newtonsoft's DefaultValueHandling.Ignore, so a null value is left out of the JSON instead of
 * being written as null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.V2.Dtos.Product;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.WebApi;
using Newtonsoft.Json;

namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    public class ProductModel : BaseModel
    {
        /// <summary>
        /// Leaves every nested model and collection null, so all Ignore-marked members drop out of
        /// the serialized output until they are set.
        /// </summary>
        public ProductModel()
        {
        }

        /// <summary>
        /// Scalars are copied as they are, and nested parts are wrapped one by one. A null product
        /// DTO is dereferenced on its first line and throws.
        /// </summary>
        public ProductModel(ProductDto productDto)
        {
            Id = productDto.Id;
            ProductNumber = productDto.ProductNumber;
            CustomerProductNumber = productDto.CustomerProductNumber;
            CustomerUnitOfMeasure = productDto.CustomerUnitOfMeasure;
            ProductTitle = productDto.ProductTitle;
            UrlSegment = productDto.UrlSegment;
            CanonicalUrl = productDto.CanonicalUrl;
            ManufacturerItem = productDto.ManufacturerItem;
            PackDescription = productDto.PackDescription;
            UnitListPrice = productDto.UnitListPrice;
            UnitListPriceDisplay = productDto.UnitListPriceDisplay;
            PriceFacet = productDto.PriceFacet;
            SmallImagePath = productDto.SmallImagePath;
            MediumImagePath = productDto.MediumImagePath;
            LargeImagePath = productDto.LargeImagePath;
            ImageAltText = productDto.ImageAltText;
            IsDiscontinued = productDto.IsDiscontinued;
            // The DTO field is IsQuoteRequired; only the name differs here.
            QuoteRequired = productDto.IsQuoteRequired;
            MinimumOrderQty = productDto.MinimumOrderQty;
            IsSponsored = productDto.IsSponsored;
            TrackInventory = productDto.TrackInventory;
            IsVariantParent = productDto.IsVariantParent;
            VariantTypeId = productDto.VariantTypeId;
            DefaultChildProductId = productDto.DefaultChildProductId;
            ConfigurationType = productDto.ConfigurationType;
            CanConfigure = productDto.CanConfigure;
            CanAddToCart = productDto.CanAddToCart;
            CanAddToWishlist = productDto.CanAddToWishlist;
            CanShowPrice = productDto.CanShowPrice;
            CanShowUnitOfMeasure = productDto.CanShowUnitOfMeasure;
            Score = productDto.Score;
            SalePriceLabel = productDto.SalePriceLabel;
            CantBuy = productDto.CantBuy;
            AllowZeroPricing = productDto.AllowZeroPricing;
            // A null explanation stays null, and with the Ignore setting below it is then left out
            // of the JSON.
            ScoreExplanation = productDto.ScoreExplanation != null ? new ScoreExplanationModel(productDto.ScoreExplanation) : null;
            // The product DTO itself supplies the first unit of measure, and each
            // SearchUnitOfMeasures entry is appended after it. For example, two search entries
            // give three models with the product's own entry first. Unlike the collections below,
            // SearchUnitOfMeasures is read without a null-conditional, so the DTO must supply a
            // list, even an empty one.
            UnitOfMeasures =
                new List<UnitOfMeasureModel> { new UnitOfMeasureModel(productDto), }.Concat(productDto.SearchUnitOfMeasures.Select(o => new UnitOfMeasureModel(o))).ToArray();
            Brand = productDto.Brand == null
                ? null
                : new BrandModel(productDto.Brand);
            ProductLine = productDto.ProductLine == null
                ? null
                : new ProductLineModel(productDto.ProductLine);
            // Detail also receives the product's ConfigurationType, which the other nested models
            // do not.
            Detail = productDto.ProductDetail == null
                ? null
                : new DetailModel(productDto.ProductDetail, productDto.ConfigurationType);
            Content = productDto.ProductContent == null
                ? null
                : new ContentModel(productDto.ProductContent);
            // The null-conditional yields null, not an empty array, when the DTO has no images.
            // ToArray builds the array once during construction, so later changes to the DTO's
            // collection are not seen here.
            Images = productDto.ProductImages?.Select(o => new ImageModel(o))
                .ToArray();
            Badges = productDto.ProductBadges?.Select(o => new BadgeModel(o))
                .ToArray();
            Documents = productDto.ProductDocuments?.Select(o => new DocumentModel(o))
                .ToArray();
            Specifications = productDto.ProductSpecifications?.Select(o => new SpecificationModel(o))
                .ToArray();
            Warehouses = productDto.ProductWarehouses?.Select(o => new WarehouseModel(o))
                .ToArray();
            AttributeTypes = productDto.ProductAttributeTypes?.Select(o => new AttributeTypeModel(o))
                .ToArray();
            VariantTraits = productDto.ProductVariantTraits?.Select(o => new VariantTraitModel(o))
                .ToArray();
            ChildTraitValues = productDto.ChildTraitValues?.Select(o => new ChildTraitValueModel(o))
                .ToArray();
            // Properties is not declared in this class, so it comes from BaseModel; it is assigned
            // directly, without any conversion.
            Properties = productDto.Properties;
        }

        public Guid Id { get; set; }

        public string ProductNumber { get; set; }

        public string CustomerProductNumber { get; set; }

        public string CustomerUnitOfMeasure { get; set; }

        public string ProductTitle { get; set; }

        public string UrlSegment { get; set; }

        public string CanonicalUrl { get; set; }

        public string ManufacturerItem { get; set; }

        public string PackDescription { get; set; }

        /// <summary>
        /// The numeric price sits beside UnitListPriceDisplay; both come from the DTO as they are,
        /// and neither is derived from the other here.
        /// </summary>
        public decimal UnitListPrice { get; set; }

        public string UnitListPriceDisplay { get; set; }

        /// <summary>
        /// Nullable, so a product without a price facet keeps null rather than 0.
        /// </summary>
        public int? PriceFacet { get; set; }

        public string SmallImagePath { get; set; }

        public string MediumImagePath { get; set; }

        public string LargeImagePath { get; set; }

        public string ImageAltText { get; set; }

        public bool IsDiscontinued { get; set; }

        public bool QuoteRequired { get; set; }

        public int MinimumOrderQty { get; set; }

        public bool IsSponsored { get; set; }

        public bool TrackInventory { get; set; }

        public string ConfigurationType { get; set; }

        public bool CanConfigure { get; set; }

        public bool CanAddToCart { get; set; }

        public bool CanAddToWishlist { get; set; }

        public bool CanShowPrice { get; set; }

        public bool CanShowUnitOfMeasure { get; set; }

        public bool IsVariantParent { get; set; }

        public Guid? VariantTypeId { get; set; }

        public Guid? DefaultChildProductId { get; set; }

        public string SalePriceLabel { get; set; }

        public bool CantBuy { get; set; }

        public bool AllowZeroPricing { get; set; }

        public BrandModel Brand { get; set; }

        public ProductLineModel ProductLine { get; set; }

        /// <summary>
        /// This member has no Ignore setting, so it is always written. The DTO constructor always
        /// fills it with at least one entry.
        /// </summary>
        public ICollection<UnitOfMeasureModel> UnitOfMeasures { get; set; }

        /// <summary>
        /// Score is a non-nullable double, so it is always serialized, as 0 when the DTO has none.
        /// </summary>
        public double Score { get; set; }

        /// <summary>
        /// With DefaultValueHandling.Ignore, Newtonsoft skips the property when it equals its
        /// default, which is null for this reference type.
        /// </summary>
        [AllowUndefined]
        [NeverNull]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ScoreExplanationModel ScoreExplanation { get; set; }

        [AllowUndefined]
        [NeverNull]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DetailModel Detail { get; set; }

        [AllowUndefined]
        [NeverNull]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ContentModel Content { get; set; }

        /// <summary>
        /// A null list is omitted from the JSON, but an empty array is not the default value, so it
        /// is written as [].
        /// </summary>
        [AllowUndefined]
        [NeverNull]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ICollection<ImageModel> Images { get; set; }

        [AllowUndefined]
        [NeverNull]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ICollection<BadgeModel> Badges { get; set; }

        [AllowUndefined]
        [NeverNull]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ICollection<DocumentModel> Documents { get; set; }

        [AllowUndefined]
        [NeverNull]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ICollection<SpecificationModel> Specifications { get; set; }

        [AllowUndefined]
        [NeverNull]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ICollection<WarehouseModel> Warehouses { get; set; }

        [AllowUndefined]
        [NeverNull]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ICollection<AttributeTypeModel> AttributeTypes { get; set; }

        [AllowUndefined]
        [NeverNull]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ICollection<VariantTraitModel> VariantTraits { get; set; }

        [AllowUndefined]
        [NeverNull]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ICollection<ChildTraitValueModel> ChildTraitValues { get; set; }
    }
}
