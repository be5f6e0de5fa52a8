/*
 * Turns catalog product entities and search results into storefront product DTOs, filling in
 * availability, images, units of measure, prices, style variants, attributes, documents,
 * warehouses and configuration data. PopulateProductDto fills the fields every product gets,
 * PopulateConditionalProductData then adds the parts that the request parameter's flags ask for,
 * and LoadProductDtoList runs both steps over a collection such as cross-sells or accessories.
 * Permission checks read the current site context and the security settings, and every
 * availability message comes from one quantity-versus-threshold GetAvailability overload that the
 * other paths call. Each instance keeps small caches of customer-product presence, the base
 * currency and currency rates for as long as it lives.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Hosting;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Common;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Helpers;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Core.Localization;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Catalog.Services.Handlers.Helpers
{
    /// <summary>
    /// Every member except the constructor, MapProductUnitOfMeasureToDto and
    /// FilterByRestrictionGroups is virtual, so a subclass can replace any single rule, such as
    /// availability or pricing, and keep the rest of the flow. The three cache fields below belong
    /// to the instance, so a value loaded once is reused by every later call on that same instance.
    /// </summary>
    public class GetProductHandlerHelper : IGetProductHandlerHelper, IDependency
    {
        protected readonly Lazy<ICacheManager> CacheManager;
        protected readonly Lazy<IInventoryProvider> InventoryProvider;
        protected readonly Lazy<IProductBatchLoader> ProductBatchLoader;
        protected readonly Lazy<IProductSearchProvider> ProductSearchProvider;
        protected readonly Lazy<ITranslationLocalizer> TranslationLocalizer;
        protected readonly Lazy<IOrderLineUtilities> OrderLineUtilities;
        protected readonly Lazy<IObjectToObjectMapper> ObjectToObjectMapper;
        protected readonly Lazy<IEntityTranslationService> EntityTranslationService;
        protected readonly Lazy<ICurrencyFormatProvider> CurrencyFormatProvider;
        protected readonly Lazy<ICatalogPathBuilder> CatalogPathBuilder;
        protected readonly Lazy<IPricingPipeline> PricingPipeline;
        protected readonly SecuritySettings SecuritySettings;
        protected readonly InventorySettings InventorySettings;
        protected readonly PricingSettings PricingSettings;
        protected readonly ProductListSettings ProductListSettings;
        protected readonly CatalogGeneralSettings CatalogGeneralSettings;
        protected Lazy<IProductUtilities> ProductUtilities { get; set; }
        public Lazy<ICategoryUtilities> CategoryUtilities { get; set; }
        public Lazy<IHtmlContentProvider> HtmlContentProvider { get; set; }
        /// <summary>
        /// Holds currency rates that GetCurrencyRate has already loaded. Entries are only added in
        /// this class, so a rate found once is reused for the rest of the instance's life, and a
        /// rate that takes effect later is not seen by that instance.
        /// </summary>
        protected readonly List<CurrencyRate> CurrencyRates = new List<CurrencyRate>();
        /// <summary>
        /// Maps a customer id to whether that customer has any customer-product rows. Only false is
        /// ever stored, so customers without rows skip the lookup on later calls, while customers
        /// with rows are queried on every call.
        /// </summary>
        private readonly Dictionary<Guid, bool> hasCustomerProducts = new Dictionary<Guid, bool>();
        /// <summary>
        /// Filled by GetBaseCurrency on first use. PerformCurrencyConversion reads this field
        /// directly and returns its input unchanged while the field is null, so GetBaseCurrency
        /// must run before a conversion can take effect; GetUnitCost makes that call before it
        /// converts.
        /// </summary>
        private Currency cacheBaseCurrency;

        /// <summary>
        /// Stores the injected services. Most arrive as Lazy wrappers, so a service is only created
        /// when its Value is first read; the settings objects are taken as they are.
        /// </summary>
        public GetProductHandlerHelper(
      Lazy<IProductSearchProvider> productSearchProvider,
      Lazy<IProductBatchLoader> productBatchLoader,
      Lazy<ICacheManager> cacheManager,
      Lazy<ITranslationLocalizer> translationLocalizer,
      Lazy<IInventoryProvider> inventoryProvider,
      Lazy<IProductUtilities> productUtilities,
      Lazy<ICategoryUtilities> categoryUtilities,
      Lazy<IHtmlContentProvider> htmlContentProvider,
      Lazy<IObjectToObjectMapper> objectToObjectMapper,
      Lazy<IEntityTranslationService> entityTranslationService,
      Lazy<ICurrencyFormatProvider> currencyFormatProvider,
      Lazy<ICatalogPathBuilder> catalogPathBuilder,
      SecuritySettings securitySettings,
      InventorySettings inventorySettings,
      PricingSettings pricingSettings,
      ProductListSettings productListSettings,
      CatalogGeneralSettings catalogGeneralSettings,
      Lazy<IPricingPipeline> pricingPipeline,
      Lazy<IOrderLineUtilities> orderLineUtilities)
        {
            this.TranslationLocalizer = translationLocalizer;
            this.InventoryProvider = inventoryProvider;
            this.ProductSearchProvider = productSearchProvider;
            this.ProductBatchLoader = productBatchLoader;
            this.CacheManager = cacheManager;
            this.ProductUtilities = productUtilities;
            this.CategoryUtilities = categoryUtilities;
            this.HtmlContentProvider = htmlContentProvider;
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.EntityTranslationService = entityTranslationService;
            this.CurrencyFormatProvider = currencyFormatProvider;
            this.SecuritySettings = securitySettings;
            this.InventorySettings = inventorySettings;
            this.PricingSettings = pricingSettings;
            this.ProductListSettings = productListSettings;
            this.CatalogGeneralSettings = catalogGeneralSettings;
            this.PricingPipeline = pricingPipeline;
            this.CatalogPathBuilder = catalogPathBuilder;
            this.OrderLineUtilities = orderLineUtilities;
        }

        /// <summary>
        /// Returns null when no id is given, so callers can tell "no category requested" apart from
        /// "bad id": an id with no matching row throws ArgumentException rather than returning
        /// null.
        /// </summary>
        public virtual Category GetCategory(IUnitOfWork unitOfWork, Guid? categoryId)
        {
            if (!categoryId.HasValue)
                return null;
            Category category = unitOfWork.GetRepository<Category>().Get(categoryId.Value);
            if (category == null)
                throw new ArgumentException("Category Not Found.");
            return category;
        }

        /// <summary>
        /// Builds lightweight DTOs straight from the search index fields, without loading product
        /// entities, so the only extra work per hit is translating the unit of measure code into
        /// its display text. The output keeps the order and count of searchResults.Products.
        /// </summary>
        public virtual List<ProductDto> MapSearchResultsToProductDtos(IUnitOfWork unitOfWork, IProductSearchResult searchResults)
        {
            return searchResults.Products.Select(p => new ProductDto
            {
                Id = p.Id,
                Name = p.Name,
                ShortDescription = p.ShortDescription,
                ERPNumber = p.ERPNumber,
                UnitOfMeasure = p.UnitOfMeasure,
                UnitOfMeasureDisplay = TranslationLocalizer.Value.Translate(TranslationDictionarySource.UnitOfMeasure, p.UnitOfMeasure),
                BasicListPrice = p.BasicListPrice,
                BasicSalePrice = p.BasicSalePrice,
                BasicSaleStartDate = p.BasicSaleStartDate,
                BasicSaleEndDate = p.BasicSaleEndDate,
                MediumImagePath = p.MediumImagePath,
                SmallImagePath = p.SmallImagePath,
                CustomerName = p.CustomerName,
                IsSponsored = p.IsSponsored,
                UrlSegment = p.UrlSegment,
                Score = p.Score
            }).ToList();
        }

        /// <summary>
        /// Fills the fields every product DTO gets, in an order some steps depend on: QtyOnHand,
        /// IsActive, CanConfigure and IsStyleProductParent are set before CanAddToCart reads them
        /// from the DTO, and customer data is set before the unit of measure step reads
        /// CustomerUnitOfMeasure. Prices, styles, attributes and the other optional parts are left
        /// to PopulateConditionalProductData.
        /// </summary>
        public virtual void PopulateProductDto(
      IUnitOfWork unitOfWork,
      ICategoryRepository categoryRepository,
      IProductRepository productRepository,
      Product product,
      ProductDto productDto,
      Category category,
      Customer currentCustomer,
      bool ignoreIsConfigured = false,
      bool getHtmlContent = false)
        {
            // The HTML flag is state held on the shared mapper, and PopulateProductSpecifications
            // sets it to true and leaves it that way, so it has to be set here before each map to
            // get the behaviour the caller asked for.
            ObjectToObjectMapper.Value.PopulateHtmlContent = getHtmlContent;
            ObjectToObjectMapper.Value.Map(product, productDto);
            // Comes first because the availability and add-to-cart decisions below read
            // productDto.QtyOnHand; untracked products get zero here.
            productDto.QtyOnHand = GetQtyOnHand(product);
            productDto.IsActive = ProductUtilities.Value.IsActive(product);
            productDto.CanBackOrder = InventorySettings.AllowBackOrder && !ProductUtilities.Value.IsDiscontinued(product);
            productDto.QuoteRequired = ProductUtilities.Value.IsQuoteRequired(product);
            productDto.SmallImagePath = GetImagePath(unitOfWork, product, ImageSize.Small);
            productDto.MediumImagePath = GetImagePath(unitOfWork, product, ImageSize.Medium);
            productDto.LargeImagePath = GetImagePath(unitOfWork, product, ImageSize.Large);
            // CanAddToCart on the next lines reads productDto.CanConfigure, so this assignment has
            // to precede it; a configurable product never gets an add-to-cart button.
            productDto.CanConfigure = CanConfigure(unitOfWork, product);
            productDto.ProductDetailUrl = GetProductDetailUrl(categoryRepository, productRepository, product, category);
            productDto.IsStyleProductParent = IsStyleProductParent(unitOfWork, product);
            // A product is addable only when it is active, in stock or back-orderable or
            // untracked, not a style parent, allowed by its configuration state, and not
            // configurable; the site-level permission alone is kept separately in
            // AllowedAddToCart.
            productDto.CanAddToCart = CanAddToCart(unitOfWork, productDto, ignoreIsConfigured);
            productDto.AllowedAddToCart = AllowedAddToCart(unitOfWork, productDto);
            // Details and quantity entry are tied to the add-to-cart result: a product that can't
            // go straight into the cart offers a details link instead, and only addable products
            // get a quantity box.
            productDto.CanViewDetails = !productDto.CanAddToCart;
            productDto.CanAddToWishlist = CanAddToWishlist(unitOfWork, product, productDto.IsStyleProductParent);
            productDto.CanShowPrice = CanShowPrice(unitOfWork, product);
            productDto.CanShowUnitOfMeasure = CanShowUnitOfMeasure(product);
            productDto.CanEnterQuantity = productDto.CanAddToCart;
            productDto.CurrencySymbol = SiteContext.Current.CurrencyDto.CurrencySymbol;
            productDto.AltText = GetImageAltText(product);
            // This first availability is computed from the base quantity;
            // SetProductUnitOfMeasureData below replaces it with the default unit of measure's
            // availability when such a unit has a positive conversion quantity.
            productDto.Availability = GetAvailability(unitOfWork, productDto, product, productDto.QtyOnHand);
            // Images are put in ascending SortOrder before alt texts are set; alt text matching
            // goes by medium image path, so this reordering doesn't change which text each image
            // receives.
            productDto.ProductImages = productDto.ProductImages.OrderBy(pi => pi.SortOrder).ToList();
            PopulateProductImagesAltText(product, productDto.ProductImages);
            PopulateSubscriptionData(product, productDto);
            PopulateCustomerData(unitOfWork, currentCustomer, productDto);
            // Must follow PopulateCustomerData, because a customer-specific unit of measure found
            // there takes priority over the product's default unit when the selected unit is
            // chosen.
            SetProductUnitOfMeasureData(unitOfWork, product, productDto);
            HandlerBase.CopyCustomPropertiesToResult(product, productDto, null);
            // Products without configuration data return here with ConfigurationDto left as the
            // mapper set it; otherwise MakeConfigurationDto still returns null unless the product
            // is flagged as configured and both expected tables exist.
            DataSet configDataSet = ProductUtilities.Value.GetConfigDataSet(product);
            if (configDataSet == null)
                return;
            productDto.ConfigurationDto = MakeConfigurationDto(product, configDataSet);
        }

        /// <summary>
        /// Products that don't track inventory report zero on hand. Otherwise the ship-to's default
        /// warehouse is used, falling back to the bill-to's; when neither exists or has a default
        /// warehouse, a null warehouse id is handed to the inventory provider.
        /// </summary>
        public virtual decimal GetQtyOnHand(Product product)
        {
            if (!product.TrackInventory)
                return Decimal.Zero;
            Customer shipTo = SiteContext.Current.ShipTo ?? SiteContext.Current.BillTo;
            return this.InventoryProvider.Value.GetQtyOnHand(product, shipTo?.DefaultWarehouse?.Id);
        }

        /// <summary>
        /// Adds the optional parts of a product DTO according to the parameter's Get flags. It
        /// reads CanShowPrice, QuoteRequired, ProductUnitOfMeasures and IsStyleProductParent from
        /// the DTO, so PopulateProductDto must already have run on it.
        /// </summary>
        public virtual void PopulateConditionalProductData(
      IUnitOfWork unitOfWork,
      Customer customer,
      Product product,
      ProductDto productDto,
      GetProductsParameterBase parameter,
      GetProductPriceParameter priceParameters,
      ICurrency currency,
      Category category = null)
        {
            IProductRepository typedRepository = unitOfWork.GetTypedRepository<IProductRepository>();
            // Prices come first so that LoadStyledChildren and warehouses see the unit of measure
            // that pricing may have chosen for the parent DTO.
            if (parameter.GetPrices)
                PopulateProductPrices(unitOfWork, customer, product, productDto, currency, priceParameters);
            if (parameter.GetProductStyles)
                LoadStyledChildren(unitOfWork, productDto, product, currency, parameter.GetPrices);
            // When styles weren't requested, a style parent still gets a summary availability:
            // each active child's quantity is turned into a throwaway DTO that carries only
            // QtyOnHand, its availability is computed with the parent's flags, and the parent's
            // message is derived from those results.
            if (!parameter.GetProductStyles && productDto.IsStyleProductParent)
            {
                // A child counts as active when ActivateOn is strictly before now and DeactivateOn
                // is null or after now; a null DeactivateOn is treated as never deactivating.
                List<StyledProductDto> styledChildren = typedRepository.GetStyledChildren(product.Id).Where(p => p.ActivateOn < DateTimeProvider.Current.Now && (p.DeactivateOn ?? DateTimeOffset.MaxValue) > DateTimeProvider.Current.Now).ToList().Select(styledProduct => new StyledProductDto
                {
                    QtyOnHand = this.InventoryProvider.Value.GetQtyOnHand(styledProduct)
                }).ToList();
                foreach (StyledProductDto styledProduct in styledChildren)
                    styledProduct.Availability = this.GetAvailability(unitOfWork, productDto, styledProduct, product);
                productDto.Availability = this.GetParentAvailability(styledChildren.Select(a => a.Availability));
            }
            if (parameter.GetAttributeValues)
                this.PopulateProductAttributeValues(product, productDto, category);
            if (parameter.GetDocuments)
                this.PopulateProductDocuments(typedRepository, product, productDto);
            if (parameter.GetSpecifications)
                this.PopulateProductSpecifications(typedRepository, product, productDto);
            if (parameter.GetCrossSells)
                this.PopulateProductCrossSells(unitOfWork, typedRepository, product, productDto, parameter, category, currency);
            if (parameter.GetAccessories)
                this.PopulateProductAccessories(unitOfWork, typedRepository, product, productDto, parameter, category, currency);
            // Warehouses are handled last because PopulateWarehouses walks
            // productDto.StyledProducts, which only LoadStyledChildren fills; without
            // GetProductStyles only the product's own warehouses are added.
            if (!parameter.GetWarehouses)
                return;
            this.PopulateWarehouses(unitOfWork, product, productDto);
        }

        /// <summary>
        /// The result lands in productDto.Pricing, set inside GetPricingData; when pricing is
        /// refused there, such as a hidden price or a quote-only product, the returned empty DTO is
        /// discarded and productDto.Pricing keeps whatever value it had.
        /// </summary>
        public virtual void PopulateProductPrices(
      IUnitOfWork unitOfWork,
      Customer customer,
      Product product,
      ProductDto productDto,
      ICurrency currency,
      GetProductPriceParameter pricingParameters)
        {
            this.GetPricingData(unitOfWork, productDto, customer, product, currency, pricingParameters);
        }

        /// <summary>
        /// Groups the product's attribute values under one AttributeTypeDto per attribute type,
        /// appending to any types the DTO already holds, then sorts both levels. A null
        /// AttributeValues collection leaves the DTO untouched.
        /// </summary>
        public virtual void PopulateProductAttributeValues(
      Product product,
      ProductDto productDto,
      Category category = null)
        {
            if (product.AttributeValues == null)
                return;
            // Only values whose own flag and whose type's flag are both active are used, and they
            // are visited in value SortOrder, so without a category the first visited value of
            // each type decides that type's SortOrder.
            foreach (AttributeValue attributeValue in product.AttributeValues.Where(av => av.IsActive && av.AttributeType.IsActive).OrderBy(av => av.SortOrder))
            {
                AttributeValueDto map = ObjectToObjectMapper.Value.Map<AttributeValue, AttributeValueDto>(attributeValue);
                map.ValueDisplay = TranslationLocalizer.Value.Translate(TranslationDictionarySource.Attribute, map.Value);
                AttributeType attributeType = attributeValue.AttributeType;
                if (attributeType.IsActive)
                {
                    // Types are matched by id, so values of the same type collect under one DTO
                    // even when they are not adjacent in the sorted sequence.
                    AttributeTypeDto attributeTypeDto = productDto.AttributeTypes.FirstOrDefault(a => a.Id == attributeType.Id);
                    if (attributeTypeDto == null)
                    {
                        attributeTypeDto = new AttributeTypeDto
                        {
                            Id = attributeType.Id,
                            Label = attributeType.Label,
                            Name = attributeType.Name,
                            IsActive = attributeType.IsActive,
                            IsComparable = attributeType.IsComparable,
                            IsFilter = attributeType.IsFilter
                        };
                        attributeTypeDto.Label = TranslationLocalizer.Value.Translate(TranslationDictionarySource.Attribute, attributeTypeDto.Label);
                        attributeTypeDto.AttributeValues = new List<AttributeValueDto>();
                        // With a category, a type is shown only when the category lists it as an
                        // active category attribute type; otherwise this value is skipped without
                        // creating the type DTO, and later values of the same type are checked
                        // again the same way. The category's own sort order then places the type.
                        if (category != null)
                        {
                            CategoryAttributeType categoryAttributeType = category.CategoryAttributeTypes.FirstOrDefault(ca => ca.AttributeType.Id == attributeType.Id);
                            if (categoryAttributeType == null || !categoryAttributeType.IsActive)
                                continue;
                            attributeTypeDto.SortOrder = categoryAttributeType.SortOrder;
                        }
                        else
                            attributeTypeDto.SortOrder = attributeValue.SortOrder;
                        productDto.AttributeTypes.Add(attributeTypeDto);
                    }
                    attributeTypeDto.AttributeValues.Add(map);
                }
            }
            // Types end up ordered by SortOrder with Label as tie-breaker, and each type's values
            // by SortOrder then translated display text, so equal sort orders still give a stable,
            // alphabetical result.
            productDto.AttributeTypes = productDto.AttributeTypes.OrderBy(a => a.SortOrder).ThenBy(a => a.Label).ToList();
            foreach (AttributeTypeDto attributeTypeDto in productDto.AttributeTypes)
                attributeTypeDto.AttributeValues = attributeTypeDto.AttributeValues.OrderBy(av => av.SortOrder).ThenBy(av => av.ValueDisplay).ToList();
        }

        /// <summary>
        /// Turns a collection of product entities into fully populated DTOs for the current bill-to
        /// customer. It is used for cross-sells and accessories as well, with the same parameter,
        /// so restrictions and pricing apply to those lists in the same way as to the main product.
        /// </summary>
        public virtual List<ProductDto> LoadProductDtoList(
      IUnitOfWork unitOfWork,
      GetProductsParameterBase parameter,
      ICollection<Product> products,
      Category category,
      ICurrency currency)
        {
            IProductRepository typedRepository = unitOfWork.GetTypedRepository<IProductRepository>();
            ICategoryRepository categoryRepository = unitOfWork.GetTypedRepository<ICategoryRepository>();
            // With restrictions on, products whose style group is not visible in search are
            // dropped before any DTO is built.
            if (parameter.EnforceRestrictions)
                products = this.GetVisibleProducts(typedRepository, products);
            // All product ids are handed to the batch loader in one call before the loop, ahead of
            // the per-product pricing calls made inside it.
            if (parameter.GetPrices)
                this.ProductBatchLoader.Value.BatchLoad(products.Select(p => p.Id).ToList());
            List<ProductDto> productDtoList = new List<ProductDto>();
            // The bill-to drives both customer-specific names and units and pricing; pricing
            // receives no parameters here, so it uses a quantity of one and the default unit of
            // measure.
            Customer billTo = SiteContext.Current.BillTo;
            foreach (Product product in products)
            {
                ProductDto productDto = new ProductDto();
                this.PopulateProductDto(unitOfWork, categoryRepository, typedRepository, product, productDto, category, billTo, false, false);
                if (parameter.GetPrices)
                    this.PopulateProductPrices(unitOfWork, billTo, product, productDto, currency, null);
                productDtoList.Add(productDto);
            }
            return productDtoList;
        }

        /// <summary>
        /// Copies the pricing pipeline result into the DTO shape returned to the storefront. The
        /// break price lists are only built when the result carries them, so a null list in the
        /// result leaves the DTO property at its default.
        /// </summary>
        public virtual ProductPriceDto MapPricingServiceResultToProductPriceDto(
      PricingServiceResult pricingServiceResult)
        {
            ProductPriceDto productPriceDto = new ProductPriceDto
            {
                IsOnSale = pricingServiceResult.IsOnSale,
                RequiresRealTimePrice = pricingServiceResult.RequiresRealTimePrice,
                UnitCost = pricingServiceResult.UnitCost,
                UnitCostDisplay = pricingServiceResult.UnitCostDisplay,
                UnitListPrice = pricingServiceResult.UnitListPrice,
                UnitListPriceDisplay = pricingServiceResult.UnitListPriceDisplay,
                ExtendedUnitListPrice = pricingServiceResult.ExtendedUnitListPrice,
                ExtendedUnitListPriceDisplay = pricingServiceResult.ExtendedUnitListPriceDisplay,
                UnitRegularPrice = pricingServiceResult.UnitRegularPrice,
                UnitRegularPriceDisplay = pricingServiceResult.UnitRegularPriceDisplay,
                ExtendedUnitRegularPrice = pricingServiceResult.ExtendedUnitRegularPrice,
                ExtendedUnitRegularPriceDisplay = pricingServiceResult.ExtendedUnitRegularPriceDisplay,
                UnitNetPrice = pricingServiceResult.UnitRegularPrice,
                UnitNetPriceDisplay = pricingServiceResult.UnitRegularPriceDisplay,
                ExtendedUnitNetPrice = pricingServiceResult.ExtendedUnitRegularPrice,
                ExtendedUnitNetPriceDisplay = pricingServiceResult.ExtendedUnitRegularPriceDisplay,
                UnitOfMeasure = pricingServiceResult.UnitOfMeasure
            };
            if (pricingServiceResult.UnitRegularBreakPrices != null)
                productPriceDto.UnitRegularBreakPrices = MapBreakPrices(pricingServiceResult.UnitRegularBreakPrices).ToList();
            if (pricingServiceResult.UnitListBreakPrices != null)
                productPriceDto.UnitListBreakPrices = MapBreakPrices(pricingServiceResult.UnitListBreakPrices).ToList();
            return productPriceDto;
        }

        /// <summary>
        /// Looks the search text up as a product's natural key and, when that product resolves to a
        /// different valid replacement, returns the replacement's ERP number so the search runs
        /// against it. Blank input, an unknown key, a product that is already valid, or a chain
        /// with no valid end all return the original text.
        /// </summary>
        public virtual string CheckForReplacement(IUnitOfWork unitOfWork, string searchCriteria)
        {
            if (searchCriteria.IsBlank())
                return searchCriteria;
            IProductRepository typedRepository = unitOfWork.GetTypedRepository<IProductRepository>();
            Product byNaturalKey = typedRepository.GetByNaturalKey(searchCriteria);
            if (byNaturalKey != null)
            {
                Product replacement = this.ValidateAndReplaceProduct(typedRepository, byNaturalKey, 0);
                if (replacement != null && replacement != byNaturalKey)
                    return replacement.ErpNumber;
            }
            return searchCriteria;
        }

        /// <summary>
        /// Follows the replacement chain from an inactive or discontinued product until an active,
        /// non-discontinued product is reached, then requires that product to be visible. For
        /// example, inactive A replaced by discontinued B replaced by visible active C returns C. A
        /// missing replacement, an invisible end product or more than ten hops returns null.
        /// </summary>
        public virtual Product ValidateAndReplaceProduct(
      IProductRepository productRepository,
      Product product,
      int count = 0)
        {
            // The counter starts at zero and grows by one per hop, so the eleventh product in a
            // chain, and any cycle among replacements, stops here with null.
            if (count >= 10)
                return null;
            if (product != null)
            {
                if (!this.ProductUtilities.Value.IsActive(product) || this.ProductUtilities.Value.IsDiscontinued(product))
                    product = product.ReplacementProduct == null ? null : this.ValidateAndReplaceProduct(productRepository, product.ReplacementProduct, count + 1);
                else if (!this.IsProductVisible(productRepository, product))
                    product = null;
            }
            return product;
        }

        /// <summary>
        /// Visibility is decided by ProductUtilities.IsVisible; this method exists so subclasses
        /// can change the rule.
        /// </summary>
        public virtual bool IsProductVisible(IProductRepository productRepository, Product product)
        {
            return ProductUtilities.Value.IsVisible(product);
        }

        /// <summary>
        /// Asks the search provider which products are visible, grouping style children under their
        /// parent's id so a whole style group stands or falls together. For example, children C1
        /// and C2 of parent P plus standalone S give keys P and S; if only P comes back visible,
        /// the result is C1 and C2.
        /// </summary>
        public virtual List<Product> GetVisibleProducts(
      IProductRepository productRepository,
      ICollection<Product> products)
        {
            Dictionary<Guid, List<Product>> productsByStyleParentId = new Dictionary<Guid, List<Product>>();
            foreach (Product product in products)
            {
                Guid key = productRepository.GetStyleParent(product)?.Id ?? product.Id;
                if (productsByStyleParentId.ContainsKey(key))
                    productsByStyleParentId[key].Add(product);
                else
                    productsByStyleParentId.Add(key, new List<Product>()
          {
            product
          });
            }
            // Each distinct key is sent once; products without a style parent use their own id as
            // the key.
            List<Guid> productIds = productsByStyleParentId.Keys.ToList();
            List<Guid> visibleProductIds = this.ProductSearchProvider.Value.GetVisibleProducts(productIds);
            // An equal count is taken to mean every key is visible, and the input is returned in
            // its original order; otherwise the result follows the order of the visible ids
            // returned by the search provider.
            if (productIds.Count == visibleProductIds.Count)
                return products.ToList();
            List<Product> productList = new List<Product>();
            foreach (Guid key in visibleProductIds)
            {
                if (productsByStyleParentId.ContainsKey(key))
                    productList.AddRange(productsByStyleParentId[key]);
            }
            return productList;
        }

        /// <summary>
        /// Price display needs the site-level price permission and a product that can't be
        /// configured; a configurable product, one with a configuration object while the user may
        /// add to cart, never shows a price.
        /// </summary>
        public virtual bool CanShowPrice(IUnitOfWork unitOfWork, Product product)
        {
            if (this.CurrentWebsiteCanSeePrice(unitOfWork))
                return !this.CanConfigure(unitOfWork, product);
            return false;
        }

        /// <summary>
        /// Throws ArgumentNullException for a null unit of work. Only anonymous visitors on a site
        /// set to require sign-in for browsing are refused; every other combination returns true.
        /// </summary>
        public virtual bool CurrentWebSiteCanSeeProducts(IUnitOfWork unitOfWork)
        {
            if (unitOfWork == null)
                throw new ArgumentNullException(nameof(unitOfWork));
            if (SiteContext.Current.UserProfile == null && SecuritySettings.StorefrontAccess == StorefrontAccess.SignInRequiredToBrowse)
                return false;
            return true;
        }

        /// <summary>
        /// Only anonymous visitors on a site set to require sign-in for cart and prices are refused
        /// here; the stricter browse-only setting doesn't block prices in this check because such
        /// visitors are already stopped by CurrentWebSiteCanSeeProducts.
        /// </summary>
        public virtual bool CurrentWebsiteCanSeePrice(IUnitOfWork unitOfWork)
        {
            if (SiteContext.Current.UserProfile == null && SecuritySettings.StorefrontAccess == StorefrontAccess.SignInRequiredToAddToCartOrSeePrices)
                return false;
            return true;
        }

        /// <summary>
        /// Price filters appear only when the configured pricing service is the one named "List
        /// Price", the visitor may see prices, and the product list settings enable the filter; all
        /// three must hold.
        /// </summary>
        public virtual bool CanShowPriceFilters(IUnitOfWork unitOfWork)
        {
            bool canSeePrice = CurrentWebsiteCanSeePrice(unitOfWork);
            bool isListPriceService = this.PricingSettings.Service == "List Price";
            bool showPriceFilter = this.ProductListSettings.ShowPriceFilter;
            return isListPriceService && canSeePrice && showPriceFilter;
        }

        /// <summary>
        /// A style child's URL points at its style parent's page. A null category or one with an
        /// empty id gives the canonical product path, any other category gives a path under that
        /// category, and a null product gives an empty string.
        /// </summary>
        public virtual string GetProductDetailUrl(
      ICategoryRepository categoryRepository,
      IProductRepository productRepository,
      Product product,
      Category category)
        {
            if (product != null)
            {
                product = (productRepository.GetStyleParent(product) ?? product);
                if (category == null || category.Id == Guid.Empty)
                    return this.CatalogPathBuilder.Value.MakeCanonicalProductUrlPath(product, null);
                return this.CatalogPathBuilder.Value.MakeCatalogUrlPath(category, product, null);
            }
            return string.Empty;
        }

        /// <summary>
        /// Only the Always and Secure display settings can turn availability on; every other value
        /// of the setting leaves it off.
        /// </summary>
        public virtual bool GetShowInventoryAvailability(IUnitOfWork unitOfWork)
        {
            bool showInventoryAvailability = false;
            switch (InventorySettings.ShowInventoryAvailability)
            {
                case InventoryAvailabilityDisplay.Always:
                    showInventoryAvailability = true;
                    break;
                case InventoryAvailabilityDisplay.Secure:
                    // Secure shows stock to anonymous users only when the storefront
                    // doesn't require registration.
                    showInventoryAvailability = SiteContext.Current.UserProfile != null || SecuritySettings.StorefrontAccess != StorefrontAccess.SignInRequiredToBrowse && SecuritySettings.StorefrontAccess != StorefrontAccess.SignInRequiredToAddToCartOrSeePrices;
                    break;
            }
            return showInventoryAvailability;
        }

        /// <summary>
        /// Sets the customer's own product name and unit of measure when a customer-product row
        /// links this customer to this product. A null customer does nothing, and a customer
        /// already known to have no rows returns at once without querying.
        /// </summary>
        protected virtual void PopulateCustomerData(IUnitOfWork unitOfWork, Customer customer, ProductDto productDto)
        {
            if (customer == null)
                return;
            bool hasCustomerProducts;
            if (this.hasCustomerProducts.TryGetValue(customer.Id, out hasCustomerProducts) && !hasCustomerProducts)
                return;
            IRepository<CustomerProduct> repository = unitOfWork.GetRepository<CustomerProduct>();
            // The existence check runs before the specific lookup so that a customer with no rows
            // at all is remembered as such and spared both queries on later products.
            if (!repository.GetTable().Any(cp => cp.CustomerId == customer.Id))
            {
                this.hasCustomerProducts[customer.Id] = false;
            }
            else
            {
                CustomerProduct customerProduct = repository.GetTable().FirstOrDefault(cp => cp.CustomerId == customer.Id && cp.ProductId == productDto.Id);
                if (customerProduct != null)
                {
                    productDto.CustomerName = customerProduct.Name;
                    productDto.CustomerUnitOfMeasure = customerProduct.UnitOfMeasure;
                }
            }
        }

        /// <summary>
        /// Copies the subscription fields one by one into a new DTO, replacing any subscription
        /// data the mapper or a previous call left on productDto.
        /// </summary>
        protected virtual void PopulateSubscriptionData(Product product, ProductDto productDto)
        {
            productDto.ProductSubscription = new ProductSubscriptionDto()
            {
                SubscriptionAddToInitialOrder = product.SubscriptionAddToInitialOrder,
                SubscriptionAllMonths = product.SubscriptionAllMonths,
                SubscriptionApril = product.SubscriptionApril,
                SubscriptionAugust = product.SubscriptionAugust,
                SubscriptionCyclePeriod = product.SubscriptionCyclePeriod,
                SubscriptionDecember = product.SubscriptionDecember,
                SubscriptionFebruary = product.SubscriptionFebruary,
                SubscriptionFixedPrice = product.SubscriptionFixedPrice,
                SubscriptionJanuary = product.SubscriptionJanuary,
                SubscriptionJuly = product.SubscriptionJuly,
                SubscriptionJune = product.SubscriptionJune,
                SubscriptionMarch = product.SubscriptionMarch,
                SubscriptionMay = product.SubscriptionMay,
                SubscriptionNovember = product.SubscriptionNovember,
                SubscriptionOctober = product.SubscriptionOctober,
                SubscriptionPeriodsPerCycle = product.SubscriptionPeriodsPerCycle,
                SubscriptionSeptember = product.SubscriptionSeptember,
                SubscriptionShipViaId = product.SubscriptionShipViaId,
                SubscriptionTotalCycles = product.SubscriptionTotalCycles
            };
        }

        /// <summary>
        /// Gives each image DTO an alt text, trying in turn the image's translated alt text, the
        /// product's translated short description, the ERP description and the ERP number. DTOs are
        /// matched to entity images by medium image path, so a DTO without a match keeps its mapped
        /// alt text, as does one where all four sources are blank.
        /// </summary>
        protected virtual void PopulateProductImagesAltText(
      Product product,
      IList<ProductImageDto> productImages)
        {
            string productShortDescription = this.EntityTranslationService.Value.TranslateProperty<Product>(product, o => o.ShortDescription);
            using (IEnumerator<ProductImage> enumerator = product.ProductImages.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ProductImage productImage = enumerator.Current;
                    ProductImageDto productImageDto = productImages.FirstOrDefault(x => x.MediumImagePath == productImage.MediumImagePath);
                    if (productImageDto != null)
                    {
                        string productImageAlt = this.EntityTranslationService.Value.TranslateProperty<ProductImage>(productImage, o => o.AltText);
                        if (!productImageAlt.IsBlank())
                            productImageDto.AltText = productImageAlt;
                        else if (!productShortDescription.IsBlank())
                            productImageDto.AltText = productShortDescription;
                        else if (!product.ErpDescription.IsBlank())
                            productImageDto.AltText = product.ErpDescription;
                        else if (!product.ErpNumber.IsBlank())
                            productImageDto.AltText = product.ErpNumber;
                    }
                }
            }
        }

        /// <summary>
        /// A path starting with "/" is made absolute by prefixing the scheme and authority of the
        /// current request's actual URL; outside a request, or for a path that is already absolute,
        /// the input is returned as it is.
        /// </summary>
        protected virtual string MapImagePath(string imagePath)
        {
            if (imagePath.StartsWith("/") && HttpContext.Current != null)
                return HttpRequestBaseExtensions.ActualUrl(HttpContext.Current.Request).GetLeftPart(UriPartial.Authority) + imagePath;
            return imagePath;
        }

        /// <summary>
        /// Builds the product's unit of measure list, attaches an availability message to each
        /// unit, and picks the selected unit: the customer's own unit when one is set, otherwise
        /// the unit flagged as default, otherwise none. The list is sorted ascending by quantity
        /// per base unit.
        /// </summary>
        protected virtual void SetProductUnitOfMeasureData(IUnitOfWork unitOfWork, Product product, ProductDto productDto)
        {
            productDto.ProductUnitOfMeasures = MapProductUnitOfMeasureToDto(product).OrderBy(m => m.QtyPerBaseUnitOfMeasure).ToList();
            SetProductUnitOfMeasureAvailabilityData(unitOfWork, product, productDto);
            if (!productDto.CustomerUnitOfMeasure.IsBlank())
            {
                productDto.SelectedUnitOfMeasure = productDto.CustomerUnitOfMeasure;
                productDto.SelectedUnitOfMeasureDisplay = this.TranslationLocalizer.Value.Translate(TranslationDictionarySource.UnitOfMeasure, productDto.CustomerUnitOfMeasure);
            }
            else
            {
                ProductUnitOfMeasureDto unitOfMeasureDto = productDto.ProductUnitOfMeasures.FirstOrDefault(u => u.IsDefault);
                if (unitOfMeasureDto != null)
                {
                    productDto.SelectedUnitOfMeasure = unitOfMeasureDto.UnitOfMeasure;
                    productDto.SelectedUnitOfMeasureDisplay = this.TranslationLocalizer.Value.Translate(TranslationDictionarySource.UnitOfMeasure, unitOfMeasureDto.UnitOfMeasure);
                }
            }
            // The display text is recomputed from productDto.UnitOfMeasure so it matches the
            // current base unit even if the mapper set a different text.
            productDto.UnitOfMeasureDisplay = this.TranslationLocalizer.Value.Translate(TranslationDictionarySource.UnitOfMeasure, productDto.UnitOfMeasure);
        }

        /// <summary>
        /// Converts the base quantity on hand into each unit's own count before judging
        /// availability. For example, 24 on hand with a case of 12 gives 2 cases. Units with a zero
        /// or negative conversion are skipped, which also avoids dividing by zero, and the default
        /// unit's message replaces the product's overall availability.
        /// </summary>
        protected virtual void SetProductUnitOfMeasureAvailabilityData(IUnitOfWork unitOfWork, Product product, ProductDto productDto)
        {
            foreach (ProductUnitOfMeasureDto unitOfMeasureDto in productDto.ProductUnitOfMeasures.Where(uom => uom.QtyPerBaseUnitOfMeasure > Decimal.Zero))
            {
                // The temporary DTO is marked active so GetAvailability doesn't return an empty
                // message for it, and it carries the product's configurability so configurable
                // products still get no message.
                ProductDto uomProductDto = new ProductDto()
                {
                    IsActive = true,
                    CanConfigure = CanConfigure(unitOfWork, product),
                    QtyOnHand = productDto.QtyOnHand / unitOfMeasureDto.QtyPerBaseUnitOfMeasure
                };
                unitOfMeasureDto.Availability = this.GetAvailability(unitOfWork, uomProductDto, product, uomProductDto.QtyOnHand);
                if (unitOfMeasureDto.IsDefault)
                    productDto.Availability = unitOfMeasureDto.Availability;
            }
        }

        /// <summary>
        /// Maps every document, without filtering, into productDto.Documents, adding to any already
        /// there; a null collection adds nothing.
        /// </summary>
        protected virtual void PopulateProductDocuments(
      IProductRepository productRepository,
      Product product,
      ProductDto productDto)
        {
            ICollection<Document> documents = product.Documents;
            if (documents == null)
                return;
            foreach (Document document in documents)
                productDto.Documents.Add(ObjectToObjectMapper.Value.Map<Document, DocumentDto>(document));
        }

        /// <summary>
        /// Maps active specifications with HTML content enabled and keeps only those whose content
        /// turns out non-blank, translating their name and description labels. The mapper's HTML
        /// flag is left set to true after this method returns.
        /// </summary>
        protected virtual void PopulateProductSpecifications(
      IProductRepository productRepository,
      Product product,
      ProductDto productDto)
        {
            foreach (Specification specification in product.Specifications.Where(o => o.IsActive))
            {
                this.ObjectToObjectMapper.Value.PopulateHtmlContent = true;
                SpecificationDto specificationDto = this.ObjectToObjectMapper.Value.Map<Specification, SpecificationDto>(specification);
                if (!specificationDto.HtmlContent.IsBlank())
                {
                    specificationDto.NameDisplay = this.TranslationLocalizer.Value.TranslateLabel(specification.Name);
                    specificationDto.Description = this.TranslationLocalizer.Value.TranslateLabel(specification.Description);
                    productDto.Specifications.Add(specificationDto);
                }
            }
        }

        /// <summary>
        /// Cross-sells go through LoadProductDtoList with the same parameter, so restrictions and
        /// prices apply as for the main product; with no active cross-sells the CrossSells property
        /// is left as it was.
        /// </summary>
        protected virtual void PopulateProductCrossSells(
      IUnitOfWork unitOfWork,
      IProductRepository productRepository,
      Product product,
      ProductDto productDto,
      GetProductsParameterBase parameter,
      Category category,
      ICurrency currency)
        {
            List<Product> crossSells = productRepository.GetActiveCrossSells(product.Id).ToList();
            if (!crossSells.Any())
                return;
            productDto.CrossSells = this.LoadProductDtoList(unitOfWork, parameter, crossSells, category, currency);
        }

        /// <summary>
        /// Works like PopulateProductCrossSells but for active accessories; with none, the
        /// Accessories property keeps its existing value.
        /// </summary>
        protected virtual void PopulateProductAccessories(
      IUnitOfWork unitOfWork,
      IProductRepository productRepository,
      Product product,
      ProductDto productDto,
      GetProductsParameterBase parameter,
      Category category,
      ICurrency currency)
        {
            List<Product> accessories = productRepository.GetActiveAccessories(product.Id).ToList();
            if (!accessories.Any())
                return;
            productDto.Accessories = this.LoadProductDtoList(unitOfWork, parameter, accessories, category, currency);
        }

        /// <summary>
        /// Adds the parent's warehouses from its loaded ProductWarehouses, then queries warehouse
        /// rows for each styled child already in the DTO. Availability for every warehouse uses the
        /// parent's product entity for thresholds and custom messages, with the child only
        /// supplying which warehouse rows are read.
        /// </summary>
        protected virtual void PopulateWarehouses(IUnitOfWork unitOfWork, Product product, ProductDto productDto)
        {
            productDto.Warehouses.AddRange(this.GetWarehouseDtos(unitOfWork, product, productDto, product.ProductWarehouses.AsQueryable()));
            foreach (StyledProductDto styledProductDto in productDto.StyledProducts)
            {
                IQueryable<ProductWarehouse> productWarehouses = unitOfWork.GetRepository<ProductWarehouse>().GetTable().Where(o => o.ProductId == styledProductDto.ProductId);
                IList<WarehouseDto> warehouseDtos = this.GetWarehouseDtos(unitOfWork, product, productDto, productWarehouses);
                styledProductDto.Warehouses.AddRange(warehouseDtos);
            }
        }

        /// <summary>
        /// Builds one DTO per warehouse that isn't discontinued for the product and whose warehouse
        /// hasn't been deactivated. Available quantity is the ERP quantity minus the quantity on
        /// order, for example 10 available and 4 on order give 6, and that figure is judged by the
        /// shared availability rules.
        /// </summary>
        protected virtual IList<WarehouseDto> GetWarehouseDtos(
      IUnitOfWork unitOfWork,
      Product product,
      ProductDto productDto,
      IQueryable<ProductWarehouse> productWarehouses)
        {
            List<WarehouseDto> warehouseDtoList = new List<WarehouseDto>();
            foreach (ProductWarehouse productWarehouse in productWarehouses.Where(o => !o.IsDiscontinued).Where(o => (o.Warehouse.DeactivateOn ?? DateTimeOffset.MaxValue) > DateTimeProvider.Current.Now))
            {
                Decimal availableQty = productWarehouse.ErpQtyAvailable - productWarehouse.QtyOnOrder;
                AvailabilityDto availability = this.GetAvailability(unitOfWork, productDto, product, availableQty);
                WarehouseDto warehouseDto = new WarehouseDto()
                {
                    Name = productWarehouse.Warehouse.Name,
                    Description = productWarehouse.Warehouse.Description,
                    MessageType = availability.MessageType,
                    Message = availability.Message
                };
                HandlerBase.CopyCustomPropertiesToResult(productWarehouse, warehouseDto, null);
                warehouseDtoList.Add(warehouseDto);
            }
            return warehouseDtoList;
        }

        /// <summary>
        /// Prices one product and stores the result on productDto.Pricing. Without an order line
        /// the product is priced for the requested or default unit and quantity, with any chosen
        /// configuration options applied; with an order line the pipeline prices that line, and
        /// salespeople also get the unit cost.
        /// </summary>
        protected virtual ProductPriceDto GetPricingData(
          IUnitOfWork unitOfWork,
          ProductDto productDto,
          Customer customer,
          Product product,
          ICurrency currency,
          GetProductPriceParameter pricingParameters)
        {
            // A hidden price still gets priced when an order line is supplied, because an existing
            // line needs its price whatever the display rule says.
            if (!productDto.CanShowPrice && pricingParameters?.OrderLine == null)
                return new ProductPriceDto();
            string unitOfMeasure = null;
            // Defaults apply when no parameters are given or a value is missing: quantity one and
            // a unit chosen further down.
            Decimal qtyOrdered = Decimal.One;
            OrderLine orderLine = null;
            if (pricingParameters != null)
            {
                if (!pricingParameters.UnitOfMeasure.IsBlank())
                    unitOfMeasure = pricingParameters.UnitOfMeasure;
                if (pricingParameters.QtyOrdered.HasValue)
                    qtyOrdered = pricingParameters.QtyOrdered.Value;
                if (pricingParameters.OrderLine != null)
                {
                    productDto.OrderLineId = pricingParameters.OrderLine.Id;
                    orderLine = pricingParameters.OrderLine;
                }
            }
            IProductRepository typedRepository = unitOfWork.GetTypedRepository<IProductRepository>();
            UserProfile userProfile = SiteContext.Current.UserProfile;
            bool hasSalesperson = userProfile != null && userProfile.Salespersons.Count > 0;
            // Quote-only products get no price outside an order. On an order line they are priced
            // only when the order's status is QuoteProposed or JobAccepted or the user has at
            // least one salesperson; otherwise an empty price is returned.
            if (orderLine == null && productDto.QuoteRequired || orderLine != null && productDto.QuoteRequired && (orderLine.CustomerOrder.Status != "QuoteProposed" && orderLine.CustomerOrder.Status != "JobAccepted" && !hasSalesperson))
                return new ProductPriceDto();
            // A blank unit, or one the product doesn't offer, is replaced by the default unit of
            // measure for this customer, and the DTO's unit, display text and description are
            // updated to match what will be priced.
            if (unitOfMeasure.IsBlank() || productDto.ProductUnitOfMeasures.All(x => x.UnitOfMeasure != unitOfMeasure))
            {
                unitOfMeasure = this.GetDefaultUnitOfMeasure(unitOfWork, customer, product);
                productDto.UnitOfMeasureDisplay = this.TranslationLocalizer.Value.Translate(TranslationDictionarySource.UnitOfMeasure, unitOfMeasure);
                productDto.UnitOfMeasure = unitOfMeasure;
                ProductUnitOfMeasureDto unitOfMeasureDto = productDto.ProductUnitOfMeasures.FirstOrDefault(x => x.UnitOfMeasure == unitOfMeasure);
                if (unitOfMeasureDto != null)
                    productDto.UnitOfMeasureDescription = unitOfMeasureDto.Description;
            }
            if (orderLine == null)
            {
                DataSet configDataSet = ProductUtilities.Value.GetConfigDataSet(product);
                if (configDataSet != null)
                {
                    // The configuration parameter lists the chosen option ids; each option row of
                    // the dataset is marked selected or not accordingly before the dataset is sent
                    // to pricing.
                    if (pricingParameters?.Configuration != null && configDataSet.Tables.Contains("SectionOption"))
                    {
                        foreach (DataRow row in configDataSet.Tables["SectionOption"].Rows)
                            row["Selected"] = pricingParameters.Configuration.Contains((Guid)row["SectionOptionId"]);
                    }
                }
                // The pipeline takes a dictionary of requests, so a single entry is added under a
                // fresh key and the first value of the result is read back as this product's
                // price.
                GetProductPricingResult productPricing = this.PricingPipeline.Value.GetProductPricing(new GetProductPricingParameter(false)
                {
                    PricingServiceParameters = new Dictionary<Guid, PricingServiceParameter>()
          {
            {
              Guid.NewGuid(),
              new PricingServiceParameter(product.Id)
              {
                UnitOfMeasure = unitOfMeasure,
                QtyOrdered = qtyOrdered,
                ConfigDataSet = configDataSet,
                CurrencyCode = currency.CurrencyCode
              }
            }
          }
                });
                // Results are verified before ProductPriceDtos is read, so a failing pipeline
                // result is dealt with here and not treated as an empty price list.
                PipelineHelper.VerifyResults(productPricing);
                productDto.Pricing = productPricing.ProductPriceDtos.First().Value;
            }
            else
            {
                GetProductPricingResult productPricing = this.PricingPipeline.Value.GetProductPricing(new GetProductPricingParameter(false)
                {
                    PricingServiceParameters = new Dictionary<Guid, PricingServiceParameter>()
          {
            {
              Guid.NewGuid(),
              new PricingServiceParameterWithOrderLine(orderLine.ProductId)
              {
                CustomerOrderId = orderLine.CustomerOrderId,
                OrderLine = orderLine
              }
            }
          }
                });
                PipelineHelper.VerifyResults(productPricing);
                productDto.Pricing = productPricing.ProductPriceDtos.First().Value;
                UserProfile currentUserProfile = SiteContext.Current.UserProfile;
                // Salespeople also see the unit cost, taken for the order's default warehouse and
                // the line's configuration and converted into the pricing currency.
                if (currentUserProfile?.Salespersons != null && currentUserProfile.Salespersons.Any())
                {
                    productDto.Pricing.UnitCost = this.GetUnitCost(unitOfWork, typedRepository, product, orderLine.CustomerOrder.DefaultWarehouse, unitOfMeasure, OrderLineUtilities.Value.GetConfigDataSet(orderLine), currency.CurrencyCode);
                    productDto.Pricing.UnitCostDisplay = CurrencyFormatProvider.Value.GetString(productDto.Pricing.UnitCost, currency);
                }
            }
            return productDto.Pricing;
        }

        /// <summary>
        /// Picks the unit to price in: the customer's own unit for this product, then the
        /// customer's unit for its style parent, then the product's unit of measure flagged as
        /// default, and finally the product's base unit. A customer with no customer-product rows
        /// at all goes straight to the product's units.
        /// </summary>
        public virtual string GetDefaultUnitOfMeasure(
      IUnitOfWork unitOfWork,
      Customer customer,
      Product product)
        {
            string unitOfMeasure = string.Empty;
            IRepository<CustomerProduct> repository = unitOfWork.GetRepository<CustomerProduct>();
            IProductRepository typedRepository = unitOfWork.GetTypedRepository<IProductRepository>();
            if (customer != null && repository.GetTable().Any(cp => cp.Customer.Id == customer.Id))
            {
                CustomerProduct customerProduct = repository.GetTable().FirstOrDefault(cp => cp.Customer.Id == customer.Id && cp.Product.Id == product.Id);
                Product parentProduct = typedRepository.GetStyleParent(product);
                if (customerProduct == null && parentProduct != null)
                    customerProduct = repository.GetTable().FirstOrDefault(cp => cp.Customer.Id == customer.Id && cp.Product.Id == parentProduct.Id);
                unitOfMeasure = customerProduct != null ? customerProduct.UnitOfMeasure : string.Empty;
            }
            if (unitOfMeasure.IsBlank())
            {
                ProductUnitOfMeasure productUnitOfMeasure = product.ProductUnitOfMeasures.FirstOrDefault(u => u.IsDefault);
                unitOfMeasure = productUnitOfMeasure != null ? productUnitOfMeasure.UnitOfMeasure : product.UnitOfMeasure;
            }
            return unitOfMeasure;
        }

        /// <summary>
        /// Marks each price facet selected when its minimum amount, cast to int, is among the
        /// requested filters; the cast drops fractions, so a minimum of 49.99 matches a filter of
        /// 49. Nothing changes when either collection is null.
        /// </summary>
        public virtual void SetSelectedPriceRanges(
      ICollection<int> priceFilters,
      IProductSearchResult searchResults)
        {
            var priceRangeDto = searchResults.PriceRangeDto;
            var priceFacets = priceRangeDto != null ? priceRangeDto.PriceFacets : null;
            if (priceFacets != null && priceFilters != null)
            {
                foreach (PriceFacetDto priceFacetDto in priceFacets)
                    priceFacetDto.Selected = priceFilters.Contains((int)priceFacetDto.MinimumAmount);
            }
        }

        /// <summary>
        /// Translates facet type names and value texts for display and, when ids are supplied,
        /// marks values selected by comparing each value's id in string form with the requested
        /// ids.
        /// </summary>
        public virtual void TranslateAttributes(
      ICollection<string> attributeValueIds,
      IProductSearchResult searchResults)
        {
            if (searchResults.AttributeTypeDtos == null)
                return;
            foreach (AttributeTypeFacetDto attributeTypeFacetDto in searchResults.AttributeTypeDtos)
            {
                attributeTypeFacetDto.NameDisplay = TranslationLocalizer.Value.Translate(TranslationDictionarySource.Attribute, attributeTypeFacetDto.Name);
                foreach (AttributeValueFacetDto attributeValueFacetDto in attributeTypeFacetDto.AttributeValueFacets)
                {
                    attributeValueFacetDto.ValueDisplay = TranslationLocalizer.Value.Translate(TranslationDictionarySource.Attribute, attributeValueFacetDto.Value);
                    if (attributeValueIds != null)
                        attributeValueFacetDto.Selected = attributeValueIds.Contains(attributeValueFacetDto.AttributeValueId.ToString());
                }
            }
        }

        /// <summary>
        /// Builds break price rows in ascending order of break quantity, ignoring rows with a break
        /// quantity of zero or less, and shows each row's saving relative to the first row's price.
        /// </summary>
        protected virtual IList<BreakPriceDto> MapBreakPrices(IList<ProductPrice> productPrices)
        {
            string saveLabel = SiteContext.Current.LanguageDto != null ? this.TranslationLocalizer.Value.TranslateLabel("Save") : string.Empty;
            List<BreakPriceDto> breakPriceDtoList = new List<BreakPriceDto>();
            if (productPrices != null)
            {
                IOrderedEnumerable<ProductPrice> breakPrices = productPrices.Where(bp => bp.BreakQty > Decimal.Zero).OrderBy(bp => bp.BreakQty);
                if (breakPrices.Any())
                {
                    Decimal price = breakPrices.First().Price;
                    foreach (ProductPrice productPrice in breakPrices)
                    {
                        // Example: with a first-row price of 10 and a row priced 9, the saving is
                        // (10 - 9) / 10 = 0.10, rounded to two places and shown as a whole
                        // percentage after the translated "Save" label. Rows at the first price,
                        // or a first price of zero, show no saving.
                        string saveDisplay = !(price != Decimal.Zero) || !(price != productPrice.Price) ? string.Empty : string.Format("{0} {1:P0}", saveLabel, decimal.Round((price - productPrice.Price) / price, 2));
                        breakPriceDtoList.Add(new BreakPriceDto(productPrice.BreakQty, productPrice.Price, productPrice.PriceDisplay, saveDisplay));
                    }
                }
            }
            return breakPriceDtoList;
        }

        /// <summary>
        /// Fills productDto.StyledProducts and productDto.StyleTraits from the product's active,
        /// restriction-filtered style children, pricing all children in one pipeline call. A
        /// product with no such children returns before anything is priced or added.
        /// </summary>
        protected virtual void LoadStyledChildren(
      IUnitOfWork unitOfWork,
      ProductDto productDto,
      Product product,
      ICurrency currency,
      bool getPrices)
        {
            IProductRepository typedRepository = unitOfWork.GetTypedRepository<IProductRepository>();
            // Restriction groups are applied to the query first, then the active window is checked
            // on the materialized list, using the same ActivateOn and DeactivateOn rule as
            // elsewhere in this class.
            List<Product> styledChildren = FilterByRestrictionGroups(unitOfWork, typedRepository.GetStyledChildren(product.Id)).Where(p => p.ActivateOn < DateTimeProvider.Current.Now && (p.DeactivateOn ?? DateTimeOffset.MaxValue) > DateTimeProvider.Current.Now).ToList();
            if (!styledChildren.Any())
                return;
            // Requests are keyed by child product id so each child's price can be picked out of
            // the single result by that key.
            Dictionary<Guid, PricingServiceParameter> pricingServiceParameters = new Dictionary<Guid, PricingServiceParameter>();
            foreach (Product childProduct in styledChildren)
            {
                PricingServiceParameter pricingServiceParameter = new PricingServiceParameter(childProduct.Id)
                {
                    CurrencyCode = currency.CurrencyCode
                };
                pricingServiceParameters.Add(childProduct.Id, pricingServiceParameter);
            }
            GetProductPricingParameter pricingParameter = new GetProductPricingParameter(false)
            {
                PricingServiceParameters = pricingServiceParameters
            };
            GetProductPricingResult productPricing = this.PricingPipeline.Value.GetProductPricing(pricingParameter);
            PipelineHelper.VerifyResults(productPricing);
            foreach (Product styledProduct in styledChildren)
            {
                bool requiresQuote = this.ProductUtilities.Value.IsQuoteRequired(styledProduct);
                StyledProductDto styledProductDto = new StyledProductDto();
                styledProductDto.ProductId = styledProduct.Id;
                styledProductDto.Name = styledProduct.Name;
                styledProductDto.ShortDescription = this.EntityTranslationService.Value.TranslateProperty<Product>(styledProduct, o => o.ShortDescription);
                styledProductDto.ERPNumber = styledProduct.ErpNumber;
                styledProductDto.SmallImagePath = this.GetImagePath(unitOfWork, styledProduct, ImageSize.Small);
                styledProductDto.MediumImagePath = this.GetImagePath(unitOfWork, styledProduct, ImageSize.Medium);
                styledProductDto.LargeImagePath = this.GetImagePath(unitOfWork, styledProduct, ImageSize.Large);
                styledProductDto.QtyOnHand = this.InventoryProvider.Value.GetQtyOnHand(styledProduct);
                styledProductDto.QuoteRequired = requiresQuote;
                styledProductDto.ProductUnitOfMeasures = this.MapProductUnitOfMeasureToDto(styledProduct).OrderBy(m => m.QtyPerBaseUnitOfMeasure).ToList();
                styledProductDto.ProductImages = this.ObjectToObjectMapper.Value.Map<ICollection<ProductImage>, ICollection<ProductImageDto>>(styledProduct.ProductImages).OrderBy(pi => pi.SortOrder).ToList();
                this.PopulateProductImagesAltText(styledProduct, styledProductDto.ProductImages);
                styledProductDto.Availability = this.GetAvailability(unitOfWork, productDto, styledProductDto, product);
                // The temporary DTO shares the child's unit of measure list, so the availability
                // written by the call below lands on the child's own units; the temporary DTO
                // itself is then discarded.
                ProductDto uomProductDto = new ProductDto();
                uomProductDto.QtyOnHand = styledProductDto.QtyOnHand;
                uomProductDto.ProductUnitOfMeasures = styledProductDto.ProductUnitOfMeasures;
                this.SetProductUnitOfMeasureAvailabilityData(unitOfWork, styledProduct, uomProductDto);
                // Quote-only children and requests without prices keep no pricing; the others get
                // their entry from the batched result, stamped with the child's id.
                if (getPrices && !requiresQuote)
                {
                    styledProductDto.Pricing = productPricing.ProductPriceDtos.First(o => o.Key == styledProduct.Id).Value;
                    styledProductDto.Pricing.ProductId = styledProduct.Id;
                }
                productDto.StyledProducts.Add(styledProductDto);
                styledProductDto.StyleValues = new List<StyleValueDto>();
                foreach (StyleTraitValue stv in styledProduct.StyleTraitValues)
                {
                    StyleTrait productStyleTrait = stv.StyleTrait;
                    StyleValueDto styleValueDto = new StyleValueDto()
                    {
                        StyleTraitName = productStyleTrait.Name,
                        StyleTraitId = productStyleTrait.Id,
                        StyleTraitValueId = stv.Id,
                        Value = stv.Value,
                        ValueDisplay = this.TranslationLocalizer.Value.Translate(TranslationDictionarySource.StyleTraitValue, stv.Value),
                        IsDefault = stv.IsDefault,
                        SortOrder = stv.SortOrder
                    };
                    styledProductDto.StyleValues.Add(styleValueDto);
                    // Traits are merged by name across all children, and each trait keeps one
                    // value entry per distinct value text, using the entry from the first child
                    // that has it.
                    StyleTraitDto styleTraitDto = productDto.StyleTraits.FirstOrDefault(st => st.Name == productStyleTrait.Name);
                    if (styleTraitDto == null)
                    {
                        styleTraitDto = new StyleTraitDto()
                        {
                            StyleTraitId = productStyleTrait.Id,
                            Name = productStyleTrait.Name,
                            NameDisplay = this.TranslationLocalizer.Value.Translate(TranslationDictionarySource.StyleTrait, productStyleTrait.Name),
                            UnselectedValue = this.TranslationLocalizer.Value.Translate(TranslationDictionarySource.StyleTrait, productStyleTrait.UnselectedValue),
                            SortOrder = productStyleTrait.SortOrder,
                            StyleValues = new List<StyleValueDto>()
                        };
                        productDto.StyleTraits.Add(styleTraitDto);
                    }
                    if (styleTraitDto.StyleValues.All(sv => sv.Value != stv.Value))
                        styleTraitDto.StyleValues.Add(styleValueDto);
                }
            }
            // The parent's availability summarises its children's messages, replacing whatever was
            // set for the parent earlier.
            productDto.Availability = this.GetParentAvailability(productDto.StyledProducts.Select(a => a.Availability));
        }

        /// <summary>
        /// Example: an active product with zero on hand, no back-orders, tracked inventory and a
        /// permissive site can't be added because it isn't available; the same product with
        /// back-orders allowed can, unless it is a style parent, configurable, or configured
        /// without being a fixed configuration.
        /// </summary>
        protected virtual bool CanAddToCart(IUnitOfWork unitOfWork, ProductDto product, bool ignoreIsConfigured)
        {
            if (!product.IsActive)
                return false;
            bool isAvailable = product.QtyOnHand > Decimal.Zero || product.CanBackOrder || !product.TrackInventory;
            bool isStyleProductParent = product.IsStyleProductParent;
            bool canAddToCart = this.CurrentWebSiteCanAddToCart(unitOfWork);
            bool configurationAllowed = ignoreIsConfigured || !product.IsConfigured || product.IsFixedConfiguration;
            return (canAddToCart && isAvailable && !isStyleProductParent) && configurationAllowed && !product.CanConfigure;
        }

        /// <summary>
        /// Reflects only the site-level permission, independent of stock or product type, so the
        /// storefront can tell "not allowed on this site" apart from "not addable".
        /// </summary>
        protected virtual bool AllowedAddToCart(IUnitOfWork unitOfWork, ProductDto product)
        {
            return CurrentWebSiteCanAddToCart(unitOfWork);
        }

        /// <summary>
        /// Wishlists accept only products that are neither flagged as configured nor configurable,
        /// and only when the site allows adding to cart and the product isn't a style parent.
        /// </summary>
        protected virtual bool CanAddToWishlist(IUnitOfWork unitOfWork, Product product, bool isStyleProductParent)
        {
            return !product.IsConfigured && !CanConfigure(unitOfWork, product) && (CurrentWebSiteCanAddToCart(unitOfWork) && !isStyleProductParent);
        }

        /// <summary>
        /// A product with a configuration object counts as configurable only when the current
        /// visitor may add to cart; otherwise it is treated as not configurable.
        /// </summary>
        protected virtual bool CanConfigure(IUnitOfWork unitOfWork, Product product)
        {
            if (product.ConfigurationObjectId.HasValue)
                return CurrentWebSiteCanAddToCart(unitOfWork);
            return false;
        }

        /// <summary>
        /// Units of measure are hidden exactly when the product has a configuration object,
        /// regardless of site permissions.
        /// </summary>
        protected virtual bool CanShowUnitOfMeasure(Product product)
        {
            return !product.ConfigurationObjectId.HasValue;
        }

        /// <summary>
        /// Whether any product names this one as its style parent is cached for five minutes under
        /// a key built from the product id, so new or removed children can take up to that long to
        /// change the answer.
        /// </summary>
        protected virtual bool IsStyleProductParent(IUnitOfWork unitOfWork, Product product)
        {
            if (this.CacheManager == null)
                return false;
            return this.CacheManager.Value.Get<bool>(
                "IsStyleParent:" + product.Id,
                () => unitOfWork.GetRepository<Product>().GetTable().Any(p => p.StyleParentId == product.Id),
                TimeSpan.FromMinutes(5.0));
        }

        /// <summary>
        /// Anonymous visitors may add to cart only when the site requires no sign-in; signed-in
        /// users always may.
        /// </summary>
        protected virtual bool CurrentWebSiteCanAddToCart(IUnitOfWork unitOfWork)
        {
            if (SiteContext.Current.UserProfile == null && SecuritySettings.StorefrontAccess != StorefrontAccess.NoSignInRequired)
                return false;
            return true;
        }

        /// <summary>
        /// Produces the availability message for a quantity. No message is given for a missing or
        /// inactive DTO, when availability display is off, or for configurable products; a custom
        /// message on the product wins next; otherwise the quantity is compared against a low-stock
        /// threshold.
        /// </summary>
        protected virtual AvailabilityDto GetAvailability(
      IUnitOfWork unitOfWork,
      ProductDto productDto,
      Product product,
      Decimal availableQty)
        {
            AvailabilityDto availabilityDto = new AvailabilityDto();
            if (productDto == null || !productDto.IsActive || (!this.GetShowInventoryAvailability(unitOfWork) || productDto.CanConfigure))
            {
                availabilityDto.MessageType = AvailabilityMessageType.NoMessage;
                return availabilityDto;
            }
            if (!product.CustomAvailabilityMessage.IsBlank())
            {
                availabilityDto.Message = this.EntityTranslationService.Value.TranslateProperty<Product>(product, o => o.CustomAvailabilityMessage);
                availabilityDto.MessageType = AvailabilityMessageType.Available;
                return availabilityDto;
            }
            // Products that neither track inventory nor are discontinued show no message, since
            // their stock count says nothing.
            if (!product.TrackInventory && !product.IsDiscontinued)
            {
                if (product.CustomAvailabilityMessage.IsBlank())
                {
                    availabilityDto.MessageType = AvailabilityMessageType.NoMessage;
                }
                else
                {
                    availabilityDto.MessageType = AvailabilityMessageType.Available;
                    availabilityDto.Message = this.EntityTranslationService.Value.TranslateProperty<Product>(product, o => o.CustomAvailabilityMessage);
                }
                return availabilityDto;
            }
            // The threshold is the site's low-stock quantity unless the default warehouse's safety
            // stock, or failing that the product's own low-stock level, is positive. Example: site
            // setting 5 and no overrides give 5, so 12 is available, 3 is low stock and 0 or less
            // is out of stock.
            Decimal threshold = (Decimal)this.InventorySettings.LowStockQuantity;
            Decimal safetyStock = this.GetSafetyStock(product);
            if (safetyStock > Decimal.Zero)
                threshold = safetyStock;
            else if (product.LowStockLevel > Decimal.Zero)
                threshold = product.LowStockLevel;
            if (availableQty > threshold)
            {
                availabilityDto.MessageType = AvailabilityMessageType.Available;
                availabilityDto.Message = this.GetFormattedAvailabilityMessage(MessageProvider.Current.Inventory_AvailableStock, availableQty);
            }
            else if (availableQty > Decimal.Zero && availableQty <= threshold)
            {
                availabilityDto.MessageType = AvailabilityMessageType.LowStock;
                availabilityDto.Message = this.GetFormattedAvailabilityMessage(MessageProvider.Current.Inventory_LowStock, availableQty);
            }
            else
            {
                availabilityDto.MessageType = AvailabilityMessageType.OutOfStock;
                availabilityDto.Message = MessageProvider.Current.Inventory_OutofStock;
            }
            return availabilityDto;
        }

        /// <summary>
        /// Safety stock comes from the warehouse flagged as default among the product's warehouse
        /// rows; without such a row it is zero, which leaves the threshold to the other settings.
        /// </summary>
        protected virtual Decimal GetSafetyStock(Product product)
        {
            ProductWarehouse productWarehouse = product.ProductWarehouses.FirstOrDefault(pw => pw.Warehouse.IsDefault);
            if (productWarehouse != null)
                return productWarehouse.SafetyStock;
            return Decimal.Zero;
        }

        /// <summary>
        /// Judges a style child's quantity with the parent's active, back-order and configurability
        /// flags, so children are shown by the same rules as their parent.
        /// </summary>
        protected virtual AvailabilityDto GetAvailability(
      IUnitOfWork unitOfWork,
      ProductDto productDto,
      StyledProductDto styleProductDto,
      Product product)
        {
            ProductDto styleAvailabilityDto = new ProductDto()
            {
                CanConfigure = productDto.CanConfigure,
                CanBackOrder = productDto.CanBackOrder,
                QtyOnHand = styleProductDto.QtyOnHand,
                IsActive = productDto.IsActive
            };
            return this.GetAvailability(unitOfWork, styleAvailabilityDto, product, styleAvailabilityDto.QtyOnHand);
        }

        /// <summary>
        /// Summarises child messages: any Available gives Available; all OutOfStock gives Out of
        /// Stock; all either OutOfStock or LowStock gives Low Stock; anything else gives no
        /// message. An empty input counts as all out of stock, because All is true for an empty
        /// sequence.
        /// </summary>
        protected virtual AvailabilityDto GetParentAvailability(
      IEnumerable<AvailabilityDto> availabilityDtos)
        {
            AvailabilityDto availabilityDto = new AvailabilityDto();
            AvailabilityDto[] array = availabilityDtos as AvailabilityDto[] ?? availabilityDtos.ToArray();
            if (array.Any(a => a.MessageType == AvailabilityMessageType.Available))
            {
                availabilityDto.MessageType = AvailabilityMessageType.Available;
                availabilityDto.Message = this.T("Available");
                return availabilityDto;
            }
            if (array.All(a => a.MessageType == AvailabilityMessageType.OutOfStock))
            {
                availabilityDto.MessageType = AvailabilityMessageType.OutOfStock;
                availabilityDto.Message = this.T("Out of Stock");
                return availabilityDto;
            }
            if (array.All(a => a.MessageType == AvailabilityMessageType.OutOfStock || a.MessageType == AvailabilityMessageType.LowStock))
            {
                availabilityDto.MessageType = AvailabilityMessageType.LowStock;
                availabilityDto.Message = this.T("Low Stock");
                return availabilityDto;
            }
            availabilityDto.MessageType = AvailabilityMessageType.NoMessage;
            return availabilityDto;
        }

        /// <summary>
        /// Converts the legacy configuration dataset into sections, each holding its options
        /// ordered by SortOrder and matched by section name. Null is returned unless the product is
        /// flagged as configured and both the ConfigSection and SectionOption tables are present.
        /// </summary>
        protected virtual LegacyConfigurationDto MakeConfigurationDto(Product product, DataSet configDataset)
        {
            if (configDataset == null || !product.IsConfigured || configDataset.Tables["ConfigSection"] == null || configDataset.Tables["SectionOption"] == null)
                return null;
            LegacyConfigurationDto configurationDto = new LegacyConfigurationDto()
            {
                Sections = new List<ConfigSectionDto>()
            };
            foreach (DataRow row in configDataset.Tables["ConfigSection"].Rows)
            {
                ConfigSectionDto sectionDto = new ConfigSectionDto()
                {
                    Options = new List<ConfigSectionOptionDto>()
                };
                ObjectHelper.CopyDataRowToObject(row, sectionDto);
                configurationDto.Sections.Add(sectionDto);
                foreach (DataRow optionRow in configDataset.Tables["SectionOption"].AsEnumerable().Where(o => o.Field<string>("SectionName") == sectionDto.SectionName).OrderBy(o => o.Field<int?>("SortOrder")))
                {
                    ConfigSectionOptionDto sectionOptionDto = new ConfigSectionOptionDto();
                    ObjectHelper.CopyDataRowToObject(optionRow, sectionOptionDto);
                    sectionDto.Options.Add(sectionOptionDto);
                }
            }
            // HasDefaults is true when every section has at least one selected option; a
            // configuration with no sections also counts as having defaults.
            configurationDto.HasDefaults = configurationDto.Sections.All(s => s.Options.Any(o => o.Selected));
            configurationDto.IsKit = product.IsFixedConfiguration;
            return configurationDto;
        }

        /// <summary>
        /// Computes the cost of one unit in the requested currency: the warehouse's cost when
        /// positive, otherwise the product's cost, scaled to the requested unit, plus the cost of
        /// each selected option that uses a product price. A null product or warehouse returns
        /// zero.
        /// </summary>
        protected virtual decimal GetUnitCost(
      IUnitOfWork unitOfWork,
      IProductRepository productRepository,
      Product product,
      Warehouse warehouse,
      string uom,
      DataSet configDataSet,
      string currency)
        {
            if (product == null || warehouse == null)
                return Decimal.Zero;
            ProductWarehouse productWarehouse = product.ProductWarehouses.FirstOrDefault(w => w.Warehouse.Id == warehouse.Id);
            Decimal unitCost;
            if (productWarehouse != null && productWarehouse.UnitCost > Decimal.Zero)
                unitCost = productWarehouse.UnitCost;
            else
                unitCost = product.UnitCost;
            // Costs are held per base unit, so a different unit multiplies by its quantity per
            // base unit; for example, a cost of 2 per each becomes 24 for a case of 12.
            if (product.UnitOfMeasure != uom && !uom.IsBlank())
            {
                ProductUnitOfMeasure productUnitOfMeasure = product.ProductUnitOfMeasures.FirstOrDefault(u => u.UnitOfMeasure.Equals(uom, StringComparison.OrdinalIgnoreCase));
                if (productUnitOfMeasure != null)
                    unitCost *= productUnitOfMeasure.QtyPerBaseUnitOfMeasure;
            }
            Decimal configuredCost = new Decimal();
            // Also fills the base currency cache that PerformCurrencyConversion relies on.
            Currency baseCurrency = GetBaseCurrency(unitOfWork);
            if (configDataSet != null && configDataSet.Tables.Contains("SectionOption"))
            {
                IProductRepository typedRepository = unitOfWork.GetTypedRepository<IProductRepository>();
                foreach (DataRow row in configDataSet.Tables["SectionOption"].Rows)
                {
                    // Fixed configurations count every option row; otherwise only rows whose
                    // Selected column is set and true.
                    if (product.IsFixedConfiguration || row["Selected"] != DBNull.Value && Convert.ToBoolean(row["Selected"]))
                    {
                        if (row["UseProductPrice"] != DBNull.Value && Convert.ToBoolean(row["UseProductPrice"]) && row["ProductId"] is Guid)
                        {
                            Product optionProduct = typedRepository.Get(row["ProductId"].ToString());
                            if (optionProduct != null)
                                configuredCost += GetUnitCost(unitOfWork, typedRepository, optionProduct, warehouse, uom, null, baseCurrency.CurrencyCode);
                        }
                    }
                }
            }
            decimal totalCost = unitCost + configuredCost;
            return PerformCurrencyConversion(unitOfWork, currency, totalCost);
        }

        /// <summary>
        /// Loads the default currency once per instance and returns the cached value afterwards.
        /// </summary>
        public virtual Currency GetBaseCurrency(IUnitOfWork unitOfWork)
        {
            if (cacheBaseCurrency == null)
                cacheBaseCurrency = unitOfWork.GetTypedRepository<ICurrencyRepository>().GetDefault();
            return cacheBaseCurrency;
        }

        /// <summary>
        /// Multiplies the price by the target currency's current rate, for example 10 at a rate of
        /// 1.25 gives 12.5. The base currency, or a base currency not yet loaded, returns the price
        /// as it is, and a currency with no rate in effect throws.
        /// </summary>
        public virtual decimal PerformCurrencyConversion(
      IUnitOfWork unitOfWork,
      string currencyTo,
      decimal price)
        {
            if (cacheBaseCurrency == null || currencyTo == cacheBaseCurrency.CurrencyCode)
                return price;
            CurrencyRate currencyRate = GetCurrencyRate(unitOfWork, currencyTo);
            if (currencyRate == null)
                throw new Exception("Could not find a currency conversion rate for " + currencyTo);
            return price * currencyRate.ConversionRate;
        }

        /// <summary>
        /// Returns a cached rate when one for the code exists; otherwise loads the newest rate
        /// whose effective date is not after now and caches it. No rate yields null and nothing is
        /// cached, so the next call queries again.
        /// </summary>
        protected virtual CurrencyRate GetCurrencyRate(IUnitOfWork unitOfWork, string currencyCode)
        {
            CurrencyRate currencyRate = CurrencyRates.FirstOrDefault(cr => cr.Currency.CurrencyCode == currencyCode);
            if (currencyRate != null)
                return currencyRate;
            CurrencyRate entity = unitOfWork.GetRepository<CurrencyRate>()
                .GetTable()
                .Where(r => r.Currency.CurrencyCode == currencyCode && r.EffectiveDate <= DateTimeProvider.Current.Now)
                .OrderByDescending(r => r.EffectiveDate)
                .FirstOrDefault();
            if (entity != null)
                CurrencyRates.Add(entity);
            return entity;
        }

        /// <summary>
        /// Translates a fixed label text for the current language.
        /// </summary>
        protected virtual string T(string defaultText)
        {
            return TranslationLocalizer.Value.TranslateLabel(defaultText);
        }

        /// <summary>
        /// Chooses alt text for the primary image in the same order used for the image list: the
        /// image's translated alt text, the translated short description, the ERP description, then
        /// the ERP number, with an empty string when all are blank. A missing primary image is
        /// replaced by an empty one so the first lookup can still run.
        /// </summary>
        public virtual string GetImageAltText(Product product)
        {
            ProductImage productImage = product.PrimaryImage ?? new ProductImage();
            string translatedImageAltText = EntityTranslationService.Value.TranslateProperty<ProductImage>(productImage, o => o.AltText);
            if (!translatedImageAltText.IsBlank())
                return translatedImageAltText;
            string translatedDescription = EntityTranslationService.Value.TranslateProperty<Product>(product, o => o.ShortDescription);
            if (!translatedDescription.IsBlank())
                return translatedDescription;
            if (!product.ErpDescription.IsBlank())
                return product.ErpDescription;
            if (!product.ErpNumber.IsBlank())
                return product.ErpNumber;
            return string.Empty;
        }

        /// <summary>
        /// Picks the primary image path for a size: small falls back to medium and then to the
        /// not-found image, medium falls straight back to the not-found image, and large falls back
        /// to medium and then to the not-found image. The chosen path is made absolute by
        /// MapImagePath.
        /// </summary>
        public virtual string GetImagePath(IUnitOfWork unitOfWork, Product product, ImageSize size)
        {
            string notFoundSmallImagePath = CatalogGeneralSettings.NotFoundSmallImagePath;
            string notFoundMediumImagePath = CatalogGeneralSettings.NotFoundMediumImagePath;
            string notFoundLargeImagePath = CatalogGeneralSettings.NotFoundLargeImagePath;
            ProductImage productImage = product.PrimaryImage ?? new ProductImage();
            string imagePath = string.Empty;
            bool isNotFoundImage = false;
            switch (size)
            {
                case ImageSize.Small:
                    imagePath = productImage.SmallImagePath;
                    if (imagePath.IsBlank())
                        imagePath = !productImage.MediumImagePath.IsBlank() ? productImage.MediumImagePath : notFoundSmallImagePath;
                    isNotFoundImage = string.Equals(notFoundSmallImagePath, imagePath, StringComparison.OrdinalIgnoreCase);
                    break;
                case ImageSize.Medium:
                    imagePath = productImage.MediumImagePath;
                    if (imagePath.IsBlank())
                        imagePath = notFoundMediumImagePath;
                    isNotFoundImage = string.Equals(notFoundMediumImagePath, imagePath, StringComparison.OrdinalIgnoreCase);
                    break;
                case ImageSize.Large:
                    imagePath = productImage.LargeImagePath;
                    if (imagePath.IsBlank())
                        imagePath = !productImage.MediumImagePath.IsBlank() ? productImage.MediumImagePath : notFoundLargeImagePath;
                    isNotFoundImage = string.Equals(notFoundLargeImagePath, imagePath, StringComparison.OrdinalIgnoreCase);
                    break;
            }
            // A style child that would show the not-found image borrows its parent's image for the
            // same size; the parent's path is already absolute by then, so the outer mapping
            // leaves it unchanged.
            if (isNotFoundImage && product.StyleParentId.HasValue)
                return this.MapImagePath(this.GetImagePath(unitOfWork, product.StyleParent, size));
            return this.MapImagePath(imagePath);
        }

        /// <summary>
        /// Lists the product's base unit first, with a quantity of one, followed by every
        /// configured unit of measure. The base unit is the default only when no other unit is
        /// flagged as default. A null product or a blank base unit gives an empty list.
        /// </summary>
        protected IEnumerable<ProductUnitOfMeasureDto> MapProductUnitOfMeasureToDto(Product product)
        {
            List<ProductUnitOfMeasureDto> unitOfMeasureDtoList = new List<ProductUnitOfMeasureDto>();
            if (product != null && !product.UnitOfMeasure.IsBlank())
            {
                unitOfMeasureDtoList.Add(new ProductUnitOfMeasureDto
                {
                    QtyPerBaseUnitOfMeasure = Decimal.One,
                    UnitOfMeasure = product.UnitOfMeasure,
                    UnitOfMeasureDisplay = this.TranslationLocalizer.Value.Translate(TranslationDictionarySource.UnitOfMeasure, product.UnitOfMeasure),
                    RoundingRule = product.RoundingRule,
                    IsDefault = !product.ProductUnitOfMeasures.Any(u => u.IsDefault),
                    Description = this.TranslationLocalizer.Value.Translate(TranslationDictionarySource.UnitOfMeasure, product.UnitOfMeasureDescription)
                });
                foreach (ProductUnitOfMeasure productUnitOfMeasure in product.ProductUnitOfMeasures)
                    unitOfMeasureDtoList.Add(new ProductUnitOfMeasureDto
                    {
                        Description = this.TranslationLocalizer.Value.Translate(TranslationDictionarySource.UnitOfMeasure, productUnitOfMeasure.Description),
                        IsDefault = productUnitOfMeasure.IsDefault,
                        ProductUnitOfMeasureId = productUnitOfMeasure.Id,
                        QtyPerBaseUnitOfMeasure = productUnitOfMeasure.QtyPerBaseUnitOfMeasure,
                        RoundingRule = productUnitOfMeasure.RoundingRule,
                        UnitOfMeasure = productUnitOfMeasure.UnitOfMeasure,
                        UnitOfMeasureDisplay = this.TranslationLocalizer.Value.Translate(TranslationDictionarySource.UnitOfMeasure, productUnitOfMeasure.UnitOfMeasure)
                    });
            }
            return unitOfMeasureDtoList;
        }

        /// <summary>
        /// Substitutes the quantity, rounded down to a whole number, into the message's format
        /// placeholder, so 3.7 on hand is shown as 3.
        /// </summary>
        protected virtual string GetFormattedAvailabilityMessage(string message, Decimal availableQty)
        {
            return string.Format(message, Math.Floor(availableQty));
        }

        /// <summary>
        /// Applies item restriction groups to a product query; it returns the query unchanged when
        /// restrictions by item are off or when no restriction groups exist at all.
        /// </summary>
        protected IQueryable<Product> FilterByRestrictionGroups(
          IUnitOfWork unitOfWork,
          IQueryable<Product> productsQuery)
        {
            // With restrictions by item turned off, or no restriction groups defined, the query is
            // returned untouched and no customer data is read.
            if (!SettingsGroupProvider.Current.Get<ProductRestrictionsSettings>().RestrictionsByItem)
                return productsQuery;
            List<RestrictionGroup> restrictionGroups = unitOfWork.GetRepository<RestrictionGroup>().GetTable().ToList();
            if (!restrictionGroups.Any())
                return productsQuery;
            IQueryable<CustomerRestrictionGroup> shipToRestrictionGroups = null;
            IQueryable<CustomerRestrictionGroup> billToRestrictionGroups = null;
            // Customer group assignments are looked up for the ship-to first and the bill-to
            // second, so a ship-to's assignment to a group takes precedence over the bill-to's.
            if (SiteContext.Current.ShipTo != null)
                shipToRestrictionGroups = unitOfWork.GetRepository<CustomerRestrictionGroup>().GetTable().Where(x => x.CustomerId == SiteContext.Current.ShipTo.Id);
            if (SiteContext.Current.BillTo != null)
                billToRestrictionGroups = unitOfWork.GetRepository<CustomerRestrictionGroup>().GetTable().Where(x => x.CustomerId == SiteContext.Current.BillTo.Id);
            List<Guid> denyGroupIds = new List<Guid>();
            List<Guid> denyProductIds = new List<Guid>();
            IRepository<CustomerRestrictionGroup> repository = unitOfWork.GetRepository<CustomerRestrictionGroup>();
            // For groups whose default condition is "Include All" and that are assigned to the
            // customer: an assignment with no listed products excludes every product in the group,
            // while one listing products excludes just those products, each id being recorded
            // once.
            foreach (RestrictionGroup allowGroup in restrictionGroups.Where(r => r.DefaultCondition == "Include All"))
            {
                CustomerRestrictionGroup customerRestrictionGroup = shipToRestrictionGroups?.FirstOrDefault(o => o.RestrictionGroupId.Equals(allowGroup.Id));
                if (customerRestrictionGroup == null)
                    customerRestrictionGroup = billToRestrictionGroups?.FirstOrDefault(o => o.RestrictionGroupId.Equals(allowGroup.Id));
                if (customerRestrictionGroup != null)
                {
                    Guid[] productIds = repository.GetTable().Where(o => o.Id == customerRestrictionGroup.Id).SelectMany(o => o.Products.Select(p => p.Id)).Distinct().ToArray();
                    if (!productIds.Any())
                    {
                        denyGroupIds.Add(allowGroup.Id);
                    }
                    else
                    {
                        List<Guid> newProductIds = productIds.Where(id => !denyProductIds.Contains(id)).ToList();
                        denyProductIds.AddRange(newProductIds);
                    }
                }
            }
            // For every other group: when the customer has no assignment the whole group is
            // excluded; an assignment that lists products keeps only those products of the group;
            // an assignment without products leaves the group's products in.
            foreach (RestrictionGroup denyGroup in restrictionGroups.Where(r => r.DefaultCondition != "Include All"))
            {
                CustomerRestrictionGroup customerRestrictionGroup = shipToRestrictionGroups?.FirstOrDefault(o => o.RestrictionGroupId.Equals(denyGroup.Id));
                if (customerRestrictionGroup == null)
                    customerRestrictionGroup = billToRestrictionGroups?.FirstOrDefault(o => o.RestrictionGroupId.Equals(denyGroup.Id));
                if (customerRestrictionGroup == null)
                {
                    denyGroupIds.Add(denyGroup.Id);
                }
                else
                {
                    Guid[] allowProductIds = repository.GetTable().Where(o => o.Id == customerRestrictionGroup.Id).SelectMany(o => o.Products.Select(p => p.Id)).Distinct().ToArray();
                    if (allowProductIds.Any())
                        productsQuery = productsQuery.Where(p => p.RestrictionGroupId != denyGroup.Id || allowProductIds.Contains(p.Id));
                }
            }
            // Products with no restriction group are never removed by the group exclusion; only
            // products whose group id is in the list are dropped.
            if (denyGroupIds.Any())
                productsQuery = productsQuery.Where(p => p.RestrictionGroupId == null || !denyGroupIds.Contains(p.RestrictionGroupId.Value));
            if (denyProductIds.Any())
                productsQuery = productsQuery.Where(p => !denyProductIds.Contains(p.Id));
            return productsQuery;
        }

        /// <summary>
        /// Selects which image path GetImagePath reads and which not-found image it falls back to.
        /// </summary>
        public enum ImageSize
        {
            Small,
            Medium,
            Large,
        }
    }
}
