#nullable disable
namespace Jalnotec.Catalog.Services.V2.Dtos.Product
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Linq.Expressions;
  using Jalnotec.Catalog.Services.Dtos;
  using Jalnotec.Catalog.Services.V2.Utilities;
  using Jalnotec.Common.Providers;
  using Jalnotec.Core.Context;
  using Jalnotec.Core.Interfaces.EnumTypes;
  using Jalnotec.Core.Interfaces.Localization;
  using Jalnotec.Core.Plugins.Catalog;
  using Jalnotec.Core.Plugins.Search.Dtos;
  using Jalnotec.Core.Plugins.Utilities;
  using Jalnotec.Data.Entities;
  using Jalnotec.Data.Entities.Dtos.Interfaces;
  using Jalnotec.Public.Core.Extensions;

  /// <summary>This class represents the properties and methods of a Product DTO.</summary>
  public class ProductDto : IPropertiesDictionary
  {
    /// <summary>Gets or sets the properties.</summary>
    /// <value>The properties.</value>
    public Dictionary<string, string> Properties { get; set; } =
      new Dictionary<string, string>();

    /// <summary>Initializes a new instance of the <see cref="T:Jalnotec.Catalog.Services.V2.Dtos.Product.ProductDto" /> class.</summary>
    protected ProductDto()
    {}

    /// <summary>Initializes a new instance of the <see cref="T:Jalnotec.Catalog.Services.V2.Dtos.Product.ProductDto" /> class.</summary>
    /// <param name="productSearchResultDto">Product Search result DTO value.</param>
    /// <param name="siteContext">Site context value.</param>
    /// <param name="catalogPathBuilder">Catalog Path Builder object value.</param>
    /// <param name="currencyFormatProvider">Currency Format Provider object value</param>
    public ProductDto(
      ProductSearchResultDto productSearchResultDto,
      ISiteContext siteContext,
      ICatalogPathBuilder catalogPathBuilder,
      ICurrencyFormatProvider currencyFormatProvider)
    {
      // Every field is copied straight from the search result, so nothing here is translated or
      // looked up again; the index is expected to hold values already prepared for the current
      // language and customer.
      this.IsActive = productSearchResultDto.IsActive;
      this.Id = productSearchResultDto.Id;
      this.ProductNumber = productSearchResultDto.ERPNumber;
      // The customer's own number for the product is carried in the search result's CustomerName
      // field.
      this.CustomerProductNumber = productSearchResultDto.CustomerName;
      this.ProductTitle = productSearchResultDto.ShortDescription;
      this.UrlSegment = productSearchResultDto.UrlSegment;
      // The path builder is optional here; when it is null, CanonicalUrl stays null instead of
      // throwing. The brand block further down uses the same guard.
      this.CanonicalUrl = catalogPathBuilder?.MakeCanonicalProductUrlPath(productSearchResultDto.UrlSegment, siteContext);
      this.ManufacturerItem = productSearchResultDto.ManufacturerItemNumber;
      this.PackDescription = productSearchResultDto.PackDescription;
      this.CustomerUnitOfMeasure = productSearchResultDto.CustomerUnitOfMeasure;
      this.UnitOfMeasure = productSearchResultDto.UnitOfMeasure;
      this.UnitOfMeasureDisplay = productSearchResultDto.UnitOfMeasureDisplay;
      this.UnitOfMeasureDescription = productSearchResultDto.UnitOfMeasureDescription;
      this.UnitListPrice = productSearchResultDto.BasicListPrice;
      // When no currency provider is given, the display string stays null, but UnitListPrice is
      // still set. siteContext itself must not be null, because CurrencyDto is read from it.
      this.UnitListPriceDisplay = currencyFormatProvider?.GetString(productSearchResultDto.BasicListPrice, siteContext.CurrencyDto);
      this.UnitSalePrice = productSearchResultDto.BasicSalePrice;
      this.UnitSaleStartDate = productSearchResultDto.BasicSaleStartDate;
      this.UnitSaleEndDate = productSearchResultDto.BasicSaleEndDate;
      this.PriceFacet = productSearchResultDto.PriceFacet;
      this.SmallImagePath = productSearchResultDto.SmallImagePath;
      this.MediumImagePath = productSearchResultDto.MediumImagePath;
      this.LargeImagePath = productSearchResultDto.LargeImagePath;
      this.ImageAltText = productSearchResultDto.ImageAltText;
      this.IsDiscontinued = productSearchResultDto.IsDiscontinued;
      this.IsQuoteRequired = productSearchResultDto.IsQuoteRequired;
      this.MinimumOrderQty = productSearchResultDto.MinimumOrderQty;
      this.IsSponsored = productSearchResultDto.IsSponsored;
      this.TrackInventory = productSearchResultDto.TrackInventory;
      // A product is a variant parent exactly when it has a style class, so IsVariantParent and
      // VariantTypeId always agree.
      this.IsVariantParent = productSearchResultDto.StyleClassId.HasValue;
      this.VariantTypeId = productSearchResultDto.StyleClassId;
      this.DefaultChildProductId = productSearchResultDto.DefaultChildProductId;
      this.ConfigurationType = productSearchResultDto.ConfigurationType;
      this.SearchUnitOfMeasures = productSearchResultDto.SearchUnitOfMeasures;
      this.Score = productSearchResultDto.Score;
      this.ScoreExplanation = productSearchResultDto.ScoreExplanation;
      this.SalePriceLabel = productSearchResultDto.SalePriceLabel;
      this.CantBuy = productSearchResultDto.CantBuy;
      this.AllowZeroPricing = productSearchResultDto.AllowZeroPricing;
      this.Boost = productSearchResultDto.Boost;
      this.Vendor = productSearchResultDto.Vendor;
      // Brand is built only when the result has a brand id. Otherwise it stays null, and callers
      // must treat a null Brand as "no brand".
      if (productSearchResultDto.BrandId.HasValue)
        this.Brand = new BrandDto {
          Id = productSearchResultDto.BrandId.Value,
          Name = productSearchResultDto.BrandName,
          UrlSegment = productSearchResultDto.BrandUrlSegment,
          DetailPagePath = catalogPathBuilder?.MakeBrandDetailUrlPath(productSearchResultDto.BrandUrlSegment),
          LogoSmallImagePath = productSearchResultDto.BrandLogoSmallImagePath,
          LogoLargeImagePath = productSearchResultDto.BrandLogoLargeImagePath,
          LogoImageAltText = productSearchResultDto.BrandLogoAltText
        };
      // Returning early leaves ProductLine null for products without a line, so any step added
      // below this point would be skipped for them.
      if (!productSearchResultDto.ProductLineId.HasValue)
        return;
      this.ProductLine = new ProductLineDto {
        Id = productSearchResultDto.ProductLineId.Value,
        Name = productSearchResultDto.ProductLineName
      };
    }

    /// <summary>Initializes a new instance of the <see cref="T:Jalnotec.Catalog.Services.V2.Dtos.Product.ProductDto" /> class.</summary>
    /// <param name="product">Product object value.</param>
    /// <param name="productImages">List of product images object value.</param>
    /// <param name="productUnitOfMeasures">List of product unit of measures object value.</param>
    /// <param name="brand">Brand object value.</param>
    /// <param name="productLine">Product line object value.</param>
    /// <param name="customerProduct">Product customer value.</param>
    /// <param name="translationPropertyDictionary">Translation property dictionary object value.</param>
    /// <param name="siteContext">Site context object value.</param>
    /// <param name="catalogPathBuilder">Catalog Path Builder object value.</param>
    /// <param name="currencyFormatProvider">Currency Format Provider object value</param>
    /// <param name="translationLocalizer">Translation Localizer object value.</param>
    public ProductDto(
      Product product,
      IEnumerable<ProductImage> productImages,
      IEnumerable<ProductUnitOfMeasure> productUnitOfMeasures,
      Brand brand,
      ProductLine productLine,
      CustomerProduct customerProduct,
      IDictionary<Guid, ICollection<TranslationProperty>> translationPropertyDictionary,
      ISiteContext siteContext,
      ICatalogPathBuilder catalogPathBuilder,
      ICurrencyFormatProvider currencyFormatProvider,
      ITranslationLocalizer translationLocalizer)
    {
      // The translation rows for the product are looked up by its id. If there is no entry, this
      // is null, and GetTranslation is then given a null collection.
      ICollection<TranslationProperty> collection = translationPropertyDictionary.NullableGetValueOrDefault(product.Id);
      DateTimeOffset? deactivateOn = product.DeactivateOn;
      // A product is active from ActivateOn (inclusive) until DeactivateOn (exclusive), and a
      // missing DeactivateOn means it never ends. For example, with ActivateOn at 09:00 and
      // DeactivateOn at 17:00, it is active at 09:00 and inactive at 17:00.
      this.IsActive = product.ActivateOn <= DateTimeProvider.Current.Now
        && (!deactivateOn.HasValue || deactivateOn.Value > DateTimeProvider.Current.Now);
      this.Id = product.Id;
      this.ProductNumber = product.ErpNumber;
      // When there is no customer product, the customer fields become empty strings, never null.
      this.CustomerProductNumber = customerProduct?.Name ?? string.Empty;
      this.CustomerUnitOfMeasure = customerProduct?.UnitOfMeasure ?? string.Empty;
      this.ProductTitle = GetProductDataUtilities.GetTranslation(collection, product, o => o.ShortDescription);
      this.UrlSegment = GetProductDataUtilities.GetTranslation(collection, product, o => o.UrlSegment);
      // The canonical URL uses the product's own UrlSegment, not the translated one set on the
      // line above, so it stays the same across languages.
      this.CanonicalUrl = catalogPathBuilder.MakeCanonicalProductUrlPath(product.UrlSegment, siteContext);
      this.ManufacturerItem = product.ManufacturerItem;
      this.PackDescription = product.PackDescription;
      this.UnitOfMeasure = product.UnitOfMeasure;
      // Unit of measure code and description go through the product unit of measure translation
      // dictionary, while UnitOfMeasure keeps the raw code.
      this.UnitOfMeasureDisplay = translationLocalizer.Translate(TranslationDictionarySource.UnitOfMeasure, product.UnitOfMeasure);
      this.UnitOfMeasureDescription = translationLocalizer.Translate(TranslationDictionarySource.UnitOfMeasure, product.UnitOfMeasureDescription);
      this.UnitListPrice = product.BasicListPrice;
      this.UnitListPriceDisplay = currencyFormatProvider.GetString(product.BasicListPrice, siteContext.CurrencyDto);
      // Only "Static" images count. The one with the lowest SortOrder wins, and for equal values
      // the first in input order wins, since OrderBy is a stable sort. A null or empty image list
      // gives no image.
      ProductImage productImage = productImages != null ? productImages.Where(o => o.ImageType == "Static").OrderBy(o => o.SortOrder).FirstOrDefault() : null;
      if (productImage != null)
      {
        // Image paths are translated through the image's own id, so each language can point to a
        // different file.
        ICollection<TranslationProperty> translationProperties = translationPropertyDictionary.NullableGetValueOrDefault(productImage.Id);
        this.SmallImagePath = GetProductDataUtilities.GetTranslation(translationProperties, productImage, o => o.SmallImagePath) ?? string.Empty;
        this.MediumImagePath = GetProductDataUtilities.GetTranslation(translationProperties, productImage, o => o.MediumImagePath) ?? string.Empty;
        this.LargeImagePath = GetProductDataUtilities.GetTranslation(translationProperties, productImage, o => o.LargeImagePath) ?? string.Empty;
      }
      else
      {
        // Without a usable image, all paths are empty strings rather than null, so callers can
        // test for empty only.
        this.SmallImagePath = string.Empty;
        this.MediumImagePath = string.Empty;
        this.LargeImagePath = string.Empty;
      }
      this.ImageAltText = productImage?.AltText ?? string.Empty;
      this.IsDiscontinued = product.IsDiscontinued;
      this.IsQuoteRequired = product.IsQuoteRequired;
      this.MinimumOrderQty = product.MinimumOrderQty;
      this.IsSponsored = product.IsSponsored;
      this.TrackInventory = product.TrackInventory;
      this.AllowZeroPricing = product.AllowZeroPricing;
      this.IsVariantParent = product.StyleClassId.HasValue;
      this.VariantTypeId = product.StyleClassId;
      this.DefaultChildProductId = product.DefaultChildProductId;
      this.SalePriceLabel = GetProductDataUtilities.GetTranslation(collection, product, o => o.SalePriceLabel);
      this.CantBuy = product.CantBuy;
      // A fixed configuration takes priority over IsConfigured. A product that has both flags set
      // reports "Fixed".
      this.ConfigurationType = product.IsFixedConfiguration ? "Fixed" : (product.IsConfigured ? "Standard" : "None");
      // A null unit list gives an empty array, so SearchUnitOfMeasures is never null from this
      // constructor.
      this.SearchUnitOfMeasures = productUnitOfMeasures?.Select(o => new SearchUnitOfMeasureDto(o, translationLocalizer)).ToArray() ?? Array.Empty<SearchUnitOfMeasureDto>();
      // Both the brand id and the loaded brand are needed. An id whose brand was not loaded leaves
      // Brand null.
      if (product.BrandId.HasValue && brand != null)
      {
        // Brand translations are keyed by product.BrandId, the same id the brand was loaded by.
        ICollection<TranslationProperty> translationProperties = translationPropertyDictionary.NullableGetValueOrDefault(product.BrandId);
        // The translated segment is kept in a local variable because it is used both as UrlSegment
        // and to build DetailPagePath.
        string urlSegment = GetProductDataUtilities.GetTranslation(translationProperties, brand, o => o.UrlSegment);
        this.Brand = new BrandDto {
          Id = brand.Id,
          Name = GetProductDataUtilities.GetTranslation(translationProperties, brand, o => o.Name),
          UrlSegment = urlSegment,
          LogoSmallImagePath = brand.LogoSmallImagePath,
          LogoLargeImagePath = brand.LogoLargeImagePath,
          LogoImageAltText = GetProductDataUtilities.GetTranslation(translationProperties, brand, o => o.LogoAltText),
          DetailPagePath = product.IndexStatus == 1 ? null : catalogPathBuilder.MakeBrandDetailUrlPath(urlSegment)
        };
      }
      // A line id without a loaded line leaves ProductLine null, as it does for the brand.
      if (!product.ProductLineId.HasValue || productLine == null)
        return;
      // Product line translations are keyed by the line's own id.
      this.ProductLine = new ProductLineDto(productLine, translationPropertyDictionary.NullableGetValueOrDefault(productLine.Id));
    }

    /// <summary>Gets or sets the id.</summary>
    /// <value>The id.</value>
    public Guid Id { get; set; }

    /// <summary>Gets or sets the product number.</summary>
    /// <value>The product number.</value>
    public string ProductNumber { get; set; }

    /// <summary>Gets or sets the customer product number.</summary>
    /// <value>The customer product number.</value>
    public string CustomerProductNumber { get; set; }

    /// <summary>Gets or sets the customer unit of measure.</summary>
    /// <value>The customer unit of measure.</value>
    public string CustomerUnitOfMeasure { get; set; }

    /// <summary>Gets or sets the product title.</summary>
    /// <value>The product title.</value>
    public string ProductTitle { get; set; }

    /// <summary>Gets or sets the URL segment.</summary>
    /// <value>The URL segment.</value>
    public string UrlSegment { get; set; }

    /// <summary>Gets or sets the canonical URL.</summary>
    /// <value>The canonical URL.</value>
    public string CanonicalUrl { get; set; }

    /// <summary>Gets or sets the manufacturer item.</summary>
    /// <value>The manufacturer item.</value>
    public string ManufacturerItem { get; set; }

    /// <summary>Gets or sets the pack description.</summary>
    /// <value>The pack description.</value>
    public string PackDescription { get; set; }

    /// <summary>Gets or sets the unit of measure.</summary>
    /// <value>The unit of measure.</value>
    public string UnitOfMeasure { get; set; }

    /// <summary>Gets or sets the unit of measure display.</summary>
    /// <value>The unit of measure display.</value>
    public string UnitOfMeasureDisplay { get; set; }

    /// <summary>Gets or sets the unit of measure description.</summary>
    /// <value>The unit of measure description.</value>
    public string UnitOfMeasureDescription { get; set; }

    /// <summary>Gets or sets the unit list price.</summary>
    /// <value>The unit list price.</value>
    public decimal UnitListPrice { get; set; }

    /// <summary>Gets or sets the unit list price display.</summary>
    /// <value>The unit list price display.</value>
    public string UnitListPriceDisplay { get; set; }

    /// <summary>Gets or sets the unit sale price.</summary>
    /// <value>The unit sale price.</value>
    public decimal UnitSalePrice { get; set; }

    /// <summary>Gets or sets the unit sale start date.</summary>
    /// <value>The unit sale start date.</value>
    public DateTime? UnitSaleStartDate { get; set; }

    /// <summary>Gets or sets the unit sale end date.</summary>
    /// <value>The unit sale end date.</value>
    public DateTime? UnitSaleEndDate { get; set; }

    /// <summary>Gets or sets the price sort by.</summary>
    /// <value>The price to sort by.</value>
    public decimal? PriceToSortBy { get; set; }

    /// <summary>
    /// Gets or sets the price facet.
    /// </summary>
    /// <value>
    /// The price facet.
    /// </value>
    public int? PriceFacet { get; set; }

    /// <summary>Gets or sets the small image path.</summary>
    /// <value>The small image path.</value>
    public string SmallImagePath { get; set; }

    /// <summary>Gets or sets the medium image path.</summary>
    /// <value>The medium image path.</value>
    public string MediumImagePath { get; set; }

    /// <summary>Gets or sets the large image path.</summary>
    /// <value>The large image path.</value>
    public string LargeImagePath { get; set; }

    /// <summary>Gets or sets the image alt text.</summary>
    /// <value>The image alt text.</value>
    public string ImageAltText { get; set; }

    /// <summary>Gets or sets a value indicating whether this instance is active.</summary>
    /// <value>
    ///   <c>true</c> if this instance is active; otherwise, <c>false</c>.</value>
    public bool IsActive { get; set; }

    /// <summary>Gets or sets a value indicating  whether this instance is discontinued.</summary>
    /// <value>
    ///   <c>true</c> if this instance is discontinued; otherwise, <c>false</c>.</value>
    public bool IsDiscontinued { get; set; }

    /// <summary>Gets or sets a value indicating  whether this instance is quote required.</summary>
    /// <value>
    ///   <c>true</c> if this instance is quote required; otherwise, <c>false</c>.</value>
    public bool IsQuoteRequired { get; set; }

    /// <summary>Gets or sets the minimum order quantity.</summary>
    /// <value>The minimum order quantity.</value>
    public int MinimumOrderQty { get; set; }

    /// <summary>Gets or sets a value indicating whether this instance is sponsored.</summary>
    /// <value>
    ///   <c>true</c> if this instance is sponsored; otherwise, <c>false</c>.</value>
    public bool IsSponsored { get; set; }

    /// <summary>Gets or sets a value indicating whether [track inventory].</summary>
    /// <value>
    ///   <c>true</c> if [track inventory]; otherwise, <c>false</c>.</value>
    public bool TrackInventory { get; set; }

    /// <summary>Gets or sets the configuration type.</summary>
    /// <value>The configuration type.</value>
    public string ConfigurationType { get; set; }

    /// <summary>Gets or sets a value indicating whether this instance can back order.</summary>
    /// <value>
    /// <c>true</c> if this instance can back order; otherwise, <c>false</c>.</value>
    public bool CanBackOrder { get; set; }

    /// <summary>Gets or sets a value indicating  whether this instance can configure.</summary>
    /// <value>
    ///   <c>true</c> if this instance can configure; otherwise, <c>false</c>.</value>
    public bool CanConfigure { get; set; }

    /// <summary>Gets or sets a value indicating whether this instance can add to cart.</summary>
    /// <value>
    /// <c>true</c> if this instance can add to cart; otherwise, <c>false</c>.</value>
    public bool CanAddToCart { get; set; }

    /// <summary>Gets or sets a value indicating whether this instance can add to wishlist.</summary>
    /// <value>
    /// <c>true</c> if this instance can add to wish list; otherwise, <c>false</c>.</value>
    public bool CanAddToWishlist { get; set; }

    /// <summary>Gets or sets a value indicating  whether this instance can show price.</summary>
    /// <value>
    ///   <c>true</c> if this instance can show price; otherwise, <c>false</c>.</value>
    public bool CanShowPrice { get; set; }

    /// <summary>Gets or sets a value indicating whether this instance can show unit of measure.</summary>
    /// <value>
    ///   <c>true</c> if this instance can show unit of measure; otherwise, <c>false</c>.</value>
    public bool CanShowUnitOfMeasure { get; set; }

    /// <summary>Gets or sets a value indicating whether this instance is variant parent.</summary>
    /// <remarks>Actually it is the style parent.</remarks>
    /// <value>
    ///   <c>true</c> if this instance is variant parent; otherwise, <c>false</c>.</value>
    public bool IsVariantParent { get; set; }

    /// <summary>Gets or sets the variant type id.</summary>
    /// <remarks>Actually it is the style class.</remarks>
    /// <value>The variant type id.</value>
    public Guid? VariantTypeId { get; set; }

    /// <summary>Gets or sets the default product id.</summary>
    /// <value>The default product id.</value>
    public Guid? DefaultChildProductId { get; set; }

    /// <summary>Gets or sets the sale price label.</summary>
    /// <value> The sale price label.</value>
    public string SalePriceLabel { get; set; }

    /// <summary>Gets or sets a value indicating whether this is a CantBuy product.</summary>
    /// <value> Indicates whether the product is a CantBuy product.</value>
    public bool CantBuy { get; set; }

    /// <summary>Gets or sets a value indicating whether pricing a zero is allowed.</summary>
    /// <value> Indicates whether pricing as zero is allowed.</value>
    public bool AllowZeroPricing { get; set; }

    /// <summary>Gets or sets the index time boost applied at index-time.</summary>
    /// <value>The boost.</value>
    public float Boost { get; set; }

    /// <summary>Gets or sets the vendor.</summary>
    /// <value>The vendor.</value>
    public string Vendor { get; set; }

    /// <summary>Gets or sets the brand object.</summary>
    /// <value>The brand object.</value>
    public BrandDto Brand { get; set; }

    /// <summary>Gets or sets the product line object.</summary>
    /// <value>The product line object.</value>
    public ProductLineDto ProductLine { get; set; }

    /// <summary>Gets or sets the unit of measures.</summary>
    /// <value>The unit of measures.</value>
    public ICollection<SearchUnitOfMeasureDto> SearchUnitOfMeasures { get; set; }

    /// <summary>Gets or sets the product details object</summary>
    /// <value>The product details.</value>
    public DetailDto ProductDetail { get; set; }

    /// <summary>Gets or sets the content object</summary>
    /// <value>The product content.</value>
    public ContentDto ProductContent { get; set; }

    /// <summary>Gets or sets the score.</summary>
    /// <value>The score.</value>
    public double Score { get; set; }

    /// <summary>Gets or sets the score explanation result</summary>
    /// <value>The score explanation result.</value>
    public ScoreExplanationDto ScoreExplanation { get; set; }

    /// <summary>Gets or sets the ProductImages.</summary>
    /// <value>
    /// The ProductImages.
    /// </value>
    public ICollection<ProductImageDto> ProductImages { get; set; }

    /// <summary>Gets or sets the ProductBadges.</summary>
    /// <value>
    /// The ProductBadges.
    /// </value>
    public ICollection<BadgeDto> ProductBadges { get; set; }

    /// <summary>Gets or sets the ProductDocuments.</summary>
    /// <value>
    /// The ProductDocuments.
    /// </value>
    public ICollection<DocumentDto> ProductDocuments { get; set; }

    /// <summary>Gets or sets the ProductSpecifications.</summary>
    /// <value>
    /// The ProductSpecifications.
    /// </value>
    public ICollection<SpecificationDto> ProductSpecifications { get; set; }

    /// <summary>Gets or sets the ProductWarehouses.</summary>
    /// <value>
    /// The ProductWarehouses.
    /// </value>
    public ICollection<WarehouseDto> ProductWarehouses { get; set; }

    /// <summary>Gets or sets the ProductAttributeTypes.</summary>
    /// <value>
    /// The ProductAttributeTypes.
    /// </value>
    public ICollection<AttributeTypeDto> ProductAttributeTypes { get; set; }

    /// <summary>Gets or sets the ProductVariantTraits.</summary>
    /// <value>
    /// The ProductVariantTraits.
    /// </value>
    public ICollection<VariantTraitDto> ProductVariantTraits { get; set; }

    /// <summary>Gets or sets the ChildTraitValues.</summary>
    /// <value>
    /// The ChildTraitValues.
    /// </value>
    public ICollection<ChildTraitValueDto> ChildTraitValues { get; set; }
  }
}
