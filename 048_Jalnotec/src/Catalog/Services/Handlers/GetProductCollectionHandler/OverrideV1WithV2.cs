/*
 * Answers V1 product collection requests by running the V2 product service and translating its
 * output back into V1 shapes, but only when the OverrideProductV1 performance setting is on.
 * Execute first decides whether a request can be served this way and otherwise hands it to the
 * next handler in the chain. For served requests it turns the V1 parameter into a V2 parameter and
 * calls the V2 service. It then fills the V1 result: product DTOs built one by one from V2 DTOs
 * and the loaded Product entities, facets, paging and search metadata, inventory and warehouse
 * availability. Along the way it puts visible product ids, price matrices, product inventory and
 * the V2 product data into the per-request cache under fixed keys, and removes those entries
 * before returning.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetProductCollectionHandler
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using AutoMapper;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Pipelines;
    using Jalnotec.Catalog.Services.Pipelines.Parameters;
    using Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDto;
    using Jalnotec.Catalog.Services.Pipelines.Results;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Catalog.Services.V2.Utilities;
    using Jalnotec.Catalog.WebApi.V2.ApiModels.Product;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Plugins.Catalog;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Inventory;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Pipelines.Inventory;
    using Jalnotec.Core.Plugins.Pipelines.Inventory.Results;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.Search.Dtos;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Core.SystemSetting.Groups.Shipping;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Data.Repositories.Parameters;
    using Jalnotec.Data.Repositories.Results;
    using Jalnotec.Public.Core.Extensions;
    using GetProductCollectionParameterV2 = Jalnotec.Catalog.Services.V2.Parameters.GetProductCollectionParameter;
    using GetProductCollectionResultV2 = Jalnotec.Catalog.Services.V2.Results.GetProductCollectionResult;
    using GetProductParameterV2 = Jalnotec.Catalog.Services.V2.Parameters.GetProductParameter;
    using ProductDtoV2 = Jalnotec.Catalog.Services.V2.Dtos.Product.ProductDto;
    using SpecificationDtoV2 = Jalnotec.Catalog.Services.V2.Dtos.Product.SpecificationDto;
    using WarehouseDtoV2 = Jalnotec.Catalog.Services.V2.Dtos.Product.WarehouseDto;

    /// <summary>
    /// Named for dependency lookup; the class is one link in a chain of handlers for
    /// GetProductCollectionParameter, and every case it does not serve is passed on unchanged
    /// through NextHandler.
    /// </summary>
    [DependencyName("OverrideV1WithV2")]
    public sealed class OverrideV1WithV2 : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        /// <summary>
        /// Page size used when the caller gave no page size but asked for specific products by id,
        /// ERP number, name or extended name, so a lookup by a long list is not cut to the default
        /// page size; see GetMaxPageSize.
        /// </summary>
        internal const int MaxPageSizeForNonQuery = 5000;
        /// <summary>
        /// Format for the NullReferenceException thrown by GetProduct when the V2 result holds a
        /// DTO whose Id is absent from the loaded Product dictionary; {0} is that product id.
        /// </summary>
        internal const string ProductDtoWithoutMatchingProductMessage = "ProductDto with Id {0} has no matching Product record, this should never happen";
        /// <summary>
        /// Format for the exception thrown by GetParentProduct when a variant child's StyleParentId
        /// is missing from ParentProducts; {0} is the child id and {1} the parent id.
        /// </summary>
        internal const string ProductWithoutMatchingParentProductMessage = "Product with Id {0} and Variant Parent Id {1} has no matching Variant Parent Product record, this should never happen";

        /// <summary>
        /// Held directly rather than lazily because Execute reads OverrideProductV1 on every call,
        /// before anything else.
        /// </summary>
        private readonly PerformanceSettings performanceSettings;
        /// <summary>
        /// The remaining dependencies are Lazy, so each is resolved only on its first Value access;
        /// a request that falls through to NextHandler resolves none of them.
        /// </summary>
        private readonly Lazy<InventorySettings> inventorySettings;
        private readonly Lazy<PricingSettings> pricingSettings;
        private readonly Lazy<CatalogGeneralSettings> catalogGeneralSettings;
        private readonly Lazy<ShippingGeneralSettings> shippingGeneralSettings;
        /// <summary>
        /// V1 product service, used here only for nested lookups: related products, cross-sells,
        /// accessories and the replacement product.
        /// </summary>
        private readonly Lazy<IProductService> productServiceV1;
        /// <summary>
        /// V2 product service that answers the collection query Execute builds.
        /// </summary>
        private readonly Lazy<Services.V2.IProductService> productServiceV2;
        private readonly Lazy<ICatalogPathBuilder> catalogPathBuilder;
        private readonly Lazy<Pipelines.ICatalogPipeline> catalogPipeline;
        private readonly Lazy<IInventoryPipeline> inventoryPipeline;
        private readonly Lazy<IPricingPipeline> pricingPipeline;
        private readonly Lazy<Core.Plugins.EntityUtilities.IOrderLineUtilities> orderLineUtilities;
        private readonly Lazy<Core.Plugins.EntityUtilities.IProductUtilities> productUtilities;
        private readonly Lazy<Core.Plugins.EntityUtilities.IUserProfileUtilities> userProfileUtilities;
        private readonly Lazy<Core.Plugins.EntityUtilities.IPriceMatrixUtilities> priceMatrixUtilities;
        /// <summary>
        /// Per-request cache; the keys written by this class are GetProductDataResult,
        /// VisibleProductIdHashSet, PriceMatrixList, ChildPriceMatrixList and ProductInventory, and
        /// Execute removes all five before it returns a served result.
        /// </summary>
        private readonly Lazy<IPerRequestCacheManager> perRequestCacheManager;
        private readonly Lazy<IUrlHelper> urlHelper;
        private readonly Lazy<ITranslationLocalizer> translationLocalizer;
        private readonly Lazy<ICurrencyFormatProvider> currencyFormatProvider;

        /// <summary>
        /// Only stores the injected dependencies; nothing is resolved or read here.
        /// </summary>
        public OverrideV1WithV2(
            PerformanceSettings performanceSettings,
            Lazy<InventorySettings> inventorySettings,
            Lazy<PricingSettings> pricingSettings,
            Lazy<CatalogGeneralSettings> catalogGeneralSettings,
            Lazy<ShippingGeneralSettings> shippingGeneralSettings,
            Lazy<IProductService> productServiceV1,
            Lazy<Services.V2.IProductService> productServiceV2,
            Lazy<ICatalogPathBuilder> catalogPathBuilder,
            Lazy<Pipelines.ICatalogPipeline> catalogPipeline,
            Lazy<IInventoryPipeline> inventoryPipeline,
            Lazy<IPricingPipeline> pricingPipeline,
            Lazy<Core.Plugins.EntityUtilities.IOrderLineUtilities> orderLineUtilities,
            Lazy<Core.Plugins.EntityUtilities.IProductUtilities> productUtilities,
            Lazy<Core.Plugins.EntityUtilities.IUserProfileUtilities> userProfileUtilities,
            Lazy<Core.Plugins.EntityUtilities.IPriceMatrixUtilities> priceMatrixUtilities,
            Lazy<IPerRequestCacheManager> perRequestCacheManager,
            Lazy<IUrlHelper> urlHelper,
            Lazy<ITranslationLocalizer> translationLocalizer,
            Lazy<ICurrencyFormatProvider> currencyFormatProvider)
        {
            this.performanceSettings = performanceSettings;
            this.inventorySettings = inventorySettings;
            this.pricingSettings = pricingSettings;
            this.catalogGeneralSettings = catalogGeneralSettings;
            this.shippingGeneralSettings = shippingGeneralSettings;
            this.productServiceV1 = productServiceV1;
            this.productServiceV2 = productServiceV2;
            this.catalogPathBuilder = catalogPathBuilder;
            this.catalogPipeline = catalogPipeline;
            this.inventoryPipeline = inventoryPipeline;
            this.pricingPipeline = pricingPipeline;
            this.orderLineUtilities = orderLineUtilities;
            this.productUtilities = productUtilities;
            this.userProfileUtilities = userProfileUtilities;
            this.priceMatrixUtilities = priceMatrixUtilities;
            this.perRequestCacheManager = perRequestCacheManager;
            this.urlHelper = urlHelper;
            this.translationLocalizer = translationLocalizer;
            this.currencyFormatProvider = currencyFormatProvider;
        }

        /// <summary>
        /// Set to true on entry to CacheVisibleProductIds, before its empty check, so it records
        /// the call even when no ids are cached.
        /// </summary>
        internal bool CacheVisibleProductIdsWasCalled { get; set; }

        /// <summary>
        /// Set to true when the CopyV2ToV1ProductDtos iterator starts running, which happens on
        /// enumeration rather than on the call.
        /// </summary>
        internal bool CopyV2ToV1ProductDtosWasCalled { get; set; }

        /// <summary>
        /// Set to true on entry to PopulateInventory, before it returns early for missing product
        /// data.
        /// </summary>
        internal bool PopulateInventoryWasCalled { get; set; }

        /// <summary>
        /// Set to true on entry to PopulateWarehouseAvailabilities, whether or not any warehouse
        /// group is processed.
        /// </summary>
        internal bool PopulateWarehouseAvailabilitiesWasCalled { get; set; }

        /// <summary>
        /// Ordering value HandlerBase uses to place this handler among the other handlers of the
        /// chain.
        /// </summary>
        public override int Order => -999;

        /// <summary>
        /// Either delegates to NextHandler or serves the request entirely from the V2 service; once
        /// past the guards it never calls NextHandler. Errors from the V2 call or the not-found
        /// check are returned at once, while errors in later steps are recorded on result through
        /// CreateErrorServiceResult and the remaining steps still run.
        /// </summary>
        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            // With the override setting off, the V1 chain handles every request.
            if (!this.performanceSettings.OverrideProductV1)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Requests that want only faceted search data are left to the V1 handlers.
            if (parameter.GetOnlyFacetedSearches)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Hidden products are served here only when explicit product ids bound the request; an
            // open hidden-product query goes to the next handler.
            if (parameter.GetHiddenProducts && parameter.ProductIds.IsNullOrEmpty())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Product replacement is served only for exactly one extended name; null, zero, or two
            // or more extended names fall through. Example: ExtendedNames of null counts as 0 and
            // goes to the next handler.
            if (parameter.ReplaceProducts)
            {
                if ((parameter.ExtendedNames?.Count ?? 0) != 1)
                {
                    return this.NextHandler.Execute(unitOfWork, parameter, result);
                }
            }

            // The current site context supplies website, language, customer, currency, warehouse
            // and fulfillment data to the steps below and is passed along rather than read again.
            var siteContext = SiteContext.Current;
            var getProductCollectionParameterV2 = CopyV1ToV2GetProductCollectionParameter(unitOfWork, siteContext, this.productUtilities.Value, parameter);
            // A non-success result code from the V2 call ends the request, with the V2 sub code
            // and message copied onto the V1 result.
            var resultV2 = this.productServiceV2.Value.GetProductCollection(getProductCollectionParameterV2);
            if (resultV2.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, resultV2.SubCode, resultV2.Message);
            }

            // Zero products is an error only when the caller named specific products by id, name,
            // ERP number or extended name; a query or category browse with no hits continues and
            // returns a normal, empty result.
            if (resultV2.ProductDtos.Count == 0)
            {
                if ((parameter.ProductIds?.Count ?? 0) > 0 ||
                    (parameter.Names?.Count ?? 0) > 0 ||
                    (parameter.ErpNumbers?.Count ?? 0) > 0 ||
                    (parameter.ExtendedNames?.Count ?? 0) > 0)
                {
                    return this.CreateErrorServiceResult(result, Core.Services.SubCode.EntityNotFound, MessageProvider.Current.Product_NotFound);
                }
            }

            // Turns on lazy loading on the unit of work's data provider for the rest of this
            // request; it is not switched off again here.
            unitOfWork.DataProvider.EnableLazyLoading();

            // Visible ids are cached before any DTO is built, so the set is already in the
            // per-request cache while the DTOs below are created.
            this.CacheVisibleProductIds(siteContext, unitOfWork, parameter.GetHiddenProducts, resultV2);

            // Price matrices are preloaded only when the caller asked for prices; CachePriceMatrix
            // itself also requires the Generic pricing service and a non-empty product list.
            if (parameter.GetPrices)
            {
                this.CachePriceMatrix(siteContext, unitOfWork, result.Products);
            }

            // The V2 product data is cached under the text GetProductDataResult and its Product
            // entities become result.Products; without product data result.Products keeps its
            // incoming value.
            if (resultV2.GetProductDataResult != null)
            {
                this.perRequestCacheManager.Value.Add(nameof(GetProductDataResult), resultV2.GetProductDataResult);

                result.Products = resultV2.GetProductDataResult.Products.Select(o => o.Value).ToArray();
            }

            // ToList forces the lazy iterator here, so every DTO, including price variants with
            // their pricing and nested lookups, is built at this point and before inventory is
            // applied to result.ProductDtos.
            result.ProductDtos = this.CopyV2ToV1ProductDtos(siteContext, unitOfWork, parameter, result, resultV2).ToList().AsReadOnly();

            // Category facets are copied whenever search data exists; attribute, brand, product
            // line and price range facets stay unset while the V2 result asks to hide facets until
            // a category is selected.
            if (resultV2.ProductSearchResult != null)
            {
                result.CategoryDtos = resultV2.ProductSearchResult.CategoryDtos.AsReadOnly();

                if (!resultV2.HideFacetsUntilCategorySelected)
                {
                    result.AttributeTypeDtos = resultV2.ProductSearchResult.AttributeTypeDtos.AsReadOnly();
                    result.BrandDtos = resultV2.ProductSearchResult.BrandDtos.AsReadOnly();
                    result.ProductLineDtos = resultV2.ProductSearchResult.ProductLineDtos.AsReadOnly();
                    result.PriceRangeDto = resultV2.ProductSearchResult.PriceRangeDto;
                }
            }

            // Sort, search and suggestion metadata are copied straight across; null sort options
            // stay null, while null suggestions become an empty list.
            result.SortOptions = resultV2.SortOptions?.ToList().AsReadOnly();
            result.SortOrder = resultV2.SortOrder;
            result.ExactMatch = resultV2.ExactMatch;
            result.NotAllProductsFound = resultV2.NotAllProductsFound;
            result.NotAllProductsAllowed = resultV2.NotAllProductsAllowed;
            result.DidYouMeanSuggestions = resultV2.DidYouMeanSuggestions?.ToList() ?? new List<SuggestionDto>();
            result.OriginalQuery = resultV2.OriginalQuery;
            result.CorrectedQuery = resultV2.CorrectedQuery;
            result.SearchTermRedirectUrl = resultV2.SearchTermRedirectUrl;

            result.GetProductSettingsResult = resultV2.GetProductSettingsResult;
            // Persona ids default to an empty array when the V2 result has no product data or no
            // personas.
            result.DynamicPersonalizationPersonas = resultV2.GetProductDataResult?.PersonalizationPersonaIds?.ToArray() ?? Array.Empty<Guid>();

            result.GetRecentlyViewedProductsResult = resultV2.GetRecentlyViewedProductsResult;
            result.GetFrequentlyPurchasedProductsResult = resultV2.GetFrequentlyPurchasedProductsResult;
            result.GetRecentlyPurchasedProductsResult = resultV2.GetRecentlyPurchasedProductsResult;

            // Paging values are taken from the V2 result rather than from the incoming V1
            // parameter.
            result.PageSize = resultV2.PageSize;
            result.PageSizeOptions = resultV2.PageSizeOptions?.ToList().AsReadOnly();
            result.DefaultPageSize = resultV2.DefaultPageSize;
            result.Page = resultV2.Page;
            result.TotalPages = resultV2.TotalPages;
            result.TotalCount = resultV2.TotalCount;

            // Inventory runs after the DTOs exist because it writes quantities, back order, add to
            // cart and availability onto result.ProductDtos.
            this.PopulateInventory(siteContext, unitOfWork, parameter, resultV2.GetProductDataResult, result);

            // Per-warehouse availability messages are computed only when warehouses were
            // requested, availability is not excluded and real-time inventory is off; the step
            // reads the Warehouses lists that PopulateWarehouses filled on each DTO.
            if (parameter.GetWarehouses && !parameter.ExcludeAvailability && !resultV2.GetProductSettingsResult.RealTimeInventory)
            {
                this.PopulateWarehouseAvailabilities(siteContext, resultV2, result);
            }

            // Cleanup odd per request cache use.
            this.perRequestCacheManager.Value.Remove(nameof(GetProductDataResult));
            // Each key removed here must match the text used when adding; for example
            // nameof(ProductInventory) in CacheInventory is the text ProductInventory removed
            // below.
            this.perRequestCacheManager.Value.Remove("VisibleProductIdHashSet");
            this.perRequestCacheManager.Value.Remove("PriceMatrixList");
            this.perRequestCacheManager.Value.Remove("ChildPriceMatrixList");
            this.perRequestCacheManager.Value.Remove("ProductInventory");

            return result;
        }

        /// <summary>
        /// Builds the set of product ids treated as visible for this request and stores it under
        /// VisibleProductIdHashSet. Regular products from the result count directly, while variant
        /// parents count only through GetVisibleVariantParentIds. When the V2 result has no DTOs,
        /// nothing is cached at all.
        /// </summary>
        internal void CacheVisibleProductIds(ISiteContext siteContext, IUnitOfWork unitOfWork, bool getHiddenProducts, GetProductCollectionResultV2 resultV2)
        {
            this.CacheVisibleProductIdsWasCalled = true;

            if (resultV2.ProductDtos.IsNullOrEmpty())
            {
                return;
            }

            // Collects every product id referenced by a kit section option of the returned
            // products, skipping sections without options and options without a product id;
            // duplicates are kept here and collapse in the final hash set.
            var kitProductIds = resultV2.ProductDtos
                .Where(o => !o.ProductDetail.ProductKitSections.IsNullOrEmpty())
                .SelectMany(o => o.ProductDetail.ProductKitSections)
                .Where(o => !o.ProductKitSectionOptions.IsNullOrEmpty())
                .SelectMany(o => o.ProductKitSectionOptions)
                .Where(o => o.ProductId.HasValue)
                .Select(o => o.ProductId.Value)
                .ToArray();

            // Non-parent DTOs plus kit option products that are found in the loaded product data
            // and have no StyleClassId; kit products absent from that data are dropped.
            IEnumerable<Guid> visibleGeneralProductIds = resultV2.ProductDtos
                .Where(o => !o.IsVariantParent)
                .Select(o => o.Id)
                .Concat(kitProductIds.Where(o =>
                {
                    var product = resultV2.GetProductDataResult.Products.NullableGetValueOrDefault(o);

                    return product != null && !product.StyleClassId.HasValue;
                }));

            IEnumerable<Guid> visibleVariantParentIds = this.GetVisibleVariantParentIds(siteContext, unitOfWork, resultV2, kitProductIds);

            // Example: DTO A (regular), DTO P (variant parent with one unrestricted child) and kit
            // option K (regular, loaded) give the set {A, K, P}.
            var visibleProductIds = visibleGeneralProductIds.Concat(visibleVariantParentIds).ToHashSet();
            this.perRequestCacheManager.Value.Add("VisibleProductIdHashSet", visibleProductIds);
        }

        /// <summary>
        /// Returns the variant parents having at least one child that is not restricted for the
        /// current bill-to, ship-to and user. Candidates are parent DTOs from the result, kit
        /// option products carrying a StyleClassId, and the StyleParentId of kit option products
        /// that are variant children.
        /// </summary>
        internal IEnumerable<Guid> GetVisibleVariantParentIds(ISiteContext siteContext, IUnitOfWork unitOfWork, GetProductCollectionResultV2 resultV2, ICollection<Guid> kitProductIds)
        {
            var variantParentIds = resultV2.ProductDtos
                .Where(o => o.IsVariantParent)
                .Select(o => o.Id)
                .Concat(
                    kitProductIds.Where(o =>
                    {
                        var product = resultV2.GetProductDataResult.Products.NullableGetValueOrDefault(o);

                        return product?.StyleClassId != null;
                    }))
                .Concat(
                    kitProductIds
                        .Select(o => resultV2.GetProductDataResult.Products.NullableGetValueOrDefault(o))
                        .Where(o => o?.StyleParentId != null)
                        .Select(o => o.StyleParentId.Value))
                .ToArray();

            // No candidates means no database query is made.
            if (variantParentIds.IsNullOrEmpty())
            {
                return Array.Empty<Guid>();
            }

            // Loads every product whose StyleParentId is one of the candidates, untracked, and
            // groups each child's id and DefaultVisibility by parent; a candidate with no child
            // rows gets no group and so is never returned.
            var products = unitOfWork.GetRepository<Product>().GetTableAsNoTracking().Where(o => variantParentIds.Contains(o.StyleParentId.Value));
            var groupedRestrictedProductsDtos = products
                .Select(o => new { VariantParentId = o.StyleParentId.Value, RestrictedProductDto = new RestrictedProductDto { Id = o.Id, DefaultVisibility = o.DefaultVisibility } })
                .AsEnumerable()
                .GroupBy(o => o.VariantParentId, o => o.RestrictedProductDto)
                .ToDictionary(o => o.Key, o => o.ToArray());

            var restrictedProductDtos = groupedRestrictedProductsDtos.Values.SelectMany(o => o);

            // Restriction is decided in one call for all children of all candidates together.
            var restrictedVariantChildrenIds = this.productUtilities.Value.GetRestrictedProductIds(restrictedProductDtos.ToList(), siteContext.BillTo, siteContext.ShipTo, siteContext.UserProfileDto).ToHashSet();

            // Example: parent P with children C1 (restricted) and C2 (not restricted) is returned;
            // parent Q whose only child is restricted is not. The result is a lazy query over the
            // dictionary, evaluated when CacheVisibleProductIds builds its hash set.
            return groupedRestrictedProductsDtos
                .Where(o => o.Value.Any(p => !restrictedVariantChildrenIds.Contains(p.Id)))
                .Select(o => o.Key);
        }

        /// <summary>
        /// Preloads price matrix rows only when the pricing service setting is Generic, compared
        /// ignoring case, and the list is not empty. Products without a StyleParentId go to
        /// PriceMatrixList and variant children to ChildPriceMatrixList, each using product key
        /// parts from the price matrix utilities.
        /// </summary>
        internal void CachePriceMatrix(ISiteContext siteContext, IUnitOfWork unitOfWork, IList<Product> products)
        {
            if (!this.pricingSettings.Value.Service.EqualsIgnoreCase("Generic"))
            {
                return;
            }

            if (products.IsNullOrEmpty())
            {
                return;
            }

            var notStylizedProducts = products.Where(o => !o.StyleParentId.HasValue).ToArray();
            if (notStylizedProducts.Any())
            {
                this.CachePriceMatrixList(siteContext, unitOfWork, "PriceMatrixList", this.priceMatrixUtilities.Value.GetProductKeyParts(notStylizedProducts));
            }

            var stylizedProducts = products.Where(o => o.StyleParentId.HasValue).ToArray();
            if (stylizedProducts.Any())
            {
                this.CachePriceMatrixList(siteContext, unitOfWork, "ChildPriceMatrixList", this.priceMatrixUtilities.Value.GetProductKeyParts(stylizedProducts));
            }
        }

        /// <summary>
        /// Queries price matrices matching both the product key parts and the customer key parts
        /// derived for the current bill-to and ship-to. If the cache already holds a list under the
        /// key, the new rows are appended to that same list instead of replacing it, so repeated
        /// calls within one request accumulate rows, duplicates included.
        /// </summary>
        internal void CachePriceMatrixList(ISiteContext siteContext, IUnitOfWork unitOfWork, string cacheKey, List<string> productKeyParts)
        {
            var customerKeyParts = this.priceMatrixUtilities.Value.GetCustomerKeyParts(siteContext.BillTo, siteContext.ShipTo, productKeyParts);

            var priceMatrices = unitOfWork.GetRepository<PriceMatrix>().GetTableAsNoTracking().WhereContains(o => o.ProductKeyPart, productKeyParts).WhereContains(o => o.CustomerKeyPart, customerKeyParts).ToList();
            var cachedPriceMatrices = this.perRequestCacheManager.Value.Get<List<PriceMatrix>>(cacheKey);
            if (cachedPriceMatrices == null)
            {
                this.perRequestCacheManager.Value.Add(cacheKey, priceMatrices);
            }
            else
            {
                cachedPriceMatrices.AddRange(priceMatrices);
            }
        }

        /// <summary>
        /// Translates the V1 request into a V2 GetProductCollectionParameter, constructed through
        /// the nested subclass from the site context. Expand tokens decide which V2 data sets are
        /// requested: six are always present and the rest follow the V1 Get flags.
        /// </summary>
        internal static GetProductCollectionParameterV2 CopyV1ToV2GetProductCollectionParameter(IUnitOfWork unitOfWork, ISiteContext siteContext, IProductUtilities productUtilities, GetProductCollectionParameter parameterV1)
        {
            var getProductCollectionParameterV2 = new ExposedGetProductCollectionParameter(siteContext);

            var expandTokens = new List<string> { "detail", "content", "images", "properties", "warehouses", "vendors" };

            if (parameterV1.GetDocuments)
            {
                expandTokens.Add("documents");
            }

            if (parameterV1.GetSpecifications)
            {
                expandTokens.Add("specifications");
            }

            if (parameterV1.GetProductStyles)
            {
                expandTokens.Add("varianttraits");
            }

            if (parameterV1.GetAttributeValues)
            {
                expandTokens.Add("attributes");
            }

            if (parameterV1.GetBadges)
            {
                expandTokens.Add("badges");
            }

            // Facets are requested when any of three facet flags asks for them; a null
            // DoFacetedSearches counts as false.
            if (parameterV1.GetAllAttributeFacets || parameterV1.GetOnlyFacetedSearches || (parameterV1.DoFacetedSearches.HasValue && parameterV1.DoFacetedSearches.Value))
            {
                expandTokens.Add("facets");
            }

            // Example: IncludeAttributes of Facets,Compare becomes the tokens filterable and
            // compare; a null value gives an empty array.
            var includeAttributeTokens = parameterV1.IncludeAttributes?.ToLower().Replace("facets", "filterable").Split(',') ?? Array.Empty<string>();
            getProductCollectionParameterV2.GetProductDataParameter = new GetProductDataParameter(siteContext.WebsiteDto.Id, siteContext.LanguageDto.Id, siteContext.BillTo?.Id, siteContext.ShipTo?.Id, parameterV1.CategoryId, parameterV1.ApplyPersonalization, expandTokens, includeAttributeTokens)
            {
                // Always populate Parent Products; processing code elsewhere discerns whether the Parent should be told to the end user.
                GetParentProducts = true,
                GetHiddenProducts = parameterV1.GetHiddenProducts
            };

            // With brand URLs requested, brands and product lines are loaded only when the
            // matching filter lists are non-empty, since CreateProductDtoV1 looks up the first
            // filter id of each in that data.
            if (parameterV1.MakeBrandUrls)
            {
                getProductCollectionParameterV2.GetProductDataParameter.GetBrands = !parameterV1.BrandIds.IsNullOrEmpty();
                getProductCollectionParameterV2.GetProductDataParameter.GetProductLines = !parameterV1.ProductLineIds.IsNullOrEmpty();
            }

            // Null identifier lists become empty arrays, so the V2 parameter never receives null
            // for these four.
            getProductCollectionParameterV2.ProductIds = parameterV1.ProductIds?.ToArray() ?? Array.Empty<Guid>();
            getProductCollectionParameterV2.ProductExtendedNames = parameterV1.ExtendedNames?.ToArray() ?? Array.Empty<string>();
            getProductCollectionParameterV2.ProductNames = parameterV1.Names?.ToArray() ?? Array.Empty<string>();
            getProductCollectionParameterV2.ProductErpNumbers = parameterV1.ErpNumbers?.ToArray() ?? Array.Empty<string>();

            getProductCollectionParameterV2.Search = parameterV1.Query;
            getProductCollectionParameterV2.SearchWithin = parameterV1.SearchWithin;
            getProductCollectionParameterV2.CategoryId = parameterV1.CategoryId;
            getProductCollectionParameterV2.BrandIds = parameterV1.BrandIds;
            getProductCollectionParameterV2.ProductLineIds = parameterV1.ProductLineIds;
            getProductCollectionParameterV2.AttributeValueIds = parameterV1.AttributeValueIds;
            getProductCollectionParameterV2.PriceFilters = parameterV1.PriceFilters;
            getProductCollectionParameterV2.MinimumPrice = parameterV1.MinimumPrice;
            getProductCollectionParameterV2.MaximumPrice = parameterV1.MaximumPrice;
            // When exactly one brand is filtered and the sort is 9 or 10, sort 1 is sent instead;
            // every other sort value passes through, including null, and a null BrandIds never
            // triggers the swap.
            getProductCollectionParameterV2.Sort = parameterV1.BrandIds?.Count == 1 && (parameterV1.Sort == "9" || parameterV1.Sort == "10") ? "1" : parameterV1.Sort;
            // A missing page number means page 1.
            getProductCollectionParameterV2.Page = parameterV1.Page ?? 1;
            getProductCollectionParameterV2.PageSize = GetMaxPageSize(parameterV1);
            getProductCollectionParameterV2.DefaultPageSize = parameterV1.DefaultPageSize;

            getProductCollectionParameterV2.IncludeSuggestions = parameterV1.IncludeSuggestions;
            getProductCollectionParameterV2.ApplyPersonalization = parameterV1.ApplyPersonalization;
            getProductCollectionParameterV2.IncludeProductsInSubCategories = parameterV1.IncludeSubcategories;
            getProductCollectionParameterV2.StockedItemsOnly = parameterV1.StockedItemsOnly;
            getProductCollectionParameterV2.PreviouslyPurchasedProducts = parameterV1.PreviouslyPurchasedProducts;
            getProductCollectionParameterV2.GetHiddenProducts = parameterV1.GetHiddenProducts;
            getProductCollectionParameterV2.EnforceRestrictions = parameterV1.EnforceRestrictions;

            getProductCollectionParameterV2.GetFrequentlyPurchased = parameterV1.GetFrequentlyPurchased;
            getProductCollectionParameterV2.GetRecentlyPurchased = parameterV1.GetRecentlyPurchased;
            getProductCollectionParameterV2.GetRecentlyViewed = parameterV1.GetRecentlyViewed;
            getProductCollectionParameterV2.GetScoreExplanation = parameterV1.GetScoreExplanation;

            // Top seller category and persona filters are copied only when top sellers are
            // requested.
            getProductCollectionParameterV2.GetTopSellers = parameterV1.GetTopSellers;
            if (getProductCollectionParameterV2.GetTopSellers)
            {
                getProductCollectionParameterV2.TopSellersCategoryIds = parameterV1.TopSellersCategoryIds;
                getProductCollectionParameterV2.TopSellersPersonaIds = parameterV1.TopSellersPersonaIds;

                if (parameterV1.TopSellersMaxResults > 0)
                {
                    // TopSellersMaxResults is copied to PageSize, overriding any PageSize from before. This is only the case
                    // if TopSellersMaxResults has a value greater than zero.
                    getProductCollectionParameterV2.PageSize = parameterV1.TopSellersMaxResults;
                }
            }

            // Also-purchased data is never requested from V2 by this conversion.
            getProductCollectionParameterV2.GetAlsoPurchased = false;

            return getProductCollectionParameterV2;
        }

        /// <summary>
        /// Chooses the V2 page size: an explicit V1 PageSize wins; otherwise a request naming
        /// specific products gets MaxPageSizeForNonQuery; otherwise DefaultPageSize, which may be
        /// null. Example: PageSize null with three ProductIds returns 5000, while PageSize 20 with
        /// the same ids returns 20.
        /// </summary>
        internal static int? GetMaxPageSize(GetProductCollectionParameter parameterV1)
        {
            if (parameterV1.PageSize.HasValue)
            {
                return parameterV1.PageSize;
            }

            if (!parameterV1.ProductIds.IsNullOrEmpty() || !parameterV1.ErpNumbers.IsNullOrEmpty() || !parameterV1.Names.IsNullOrEmpty() || !parameterV1.ExtendedNames.IsNullOrEmpty())
            {
                return MaxPageSizeForNonQuery;
            }

            return parameterV1.DefaultPageSize;
        }

        /// <summary>
        /// Lazy iterator yielding one V1 DTO per V2 DTO, plus one extra copy for each further price
        /// parameter aimed at that product. Nothing runs until it is enumerated, so the flag, quote
        /// check, category lookup and any errors written to resultV1 happen during enumeration.
        /// </summary>
        internal IEnumerable<ProductDto> CopyV2ToV1ProductDtos(ISiteContext siteContext, IUnitOfWork unitOfWork, GetProductCollectionParameter parameterV1, GetProductCollectionResult resultV1, GetProductCollectionResultV2 resultV2)
        {
            this.CopyV2ToV1ProductDtosWasCalled = true;

            if (resultV2.ProductDtos.IsNullOrEmpty())
            {
                yield break;
            }

            // Values shared by every product are computed once before the loop: quote permission,
            // request authority, filter category and the mapper used for price variant copies.
            var canRequestQuote = this.userProfileUtilities.Value.CanRequestQuote();

            // Authority is the scheme, host and port of the current request URL, or empty without
            // an HTTP context, in which case root-relative image paths stay relative.
            var authority = HttpContextProvider.Current.HttpContext?.Request.ActualUrl()?.GetLeftPart(UriPartial.Authority) ?? string.Empty;
            var category = parameterV1.CategoryId.HasValue ? unitOfWork.GetRepository<Category>().Get(parameterV1.CategoryId.Value) : null;
            var mapper = DependencyLocator.Current.GetInstance<IMapper>();
            foreach (var productDtoV2 in resultV2.ProductDtos)
            {
                // Throws when the DTO has no matching Product entity; see GetProduct.
                var product = GetProduct(resultV2.GetProductDataResult, productDtoV2.Id);
                // Always holds at least one element, possibly null, so First is safe. Example: two
                // price parameters for the product yield the base DTO priced with the first and
                // one mapped copy priced with the second.
                var getProductPriceParameters = GetProductPriceParameters(parameterV1.PriceParameters, productDtoV2.Id);
                var baseProductDtoV1 = CreateProductDtoV1(siteContext, unitOfWork, parameterV1, resultV1, getProductPriceParameters.First(), resultV2.GetProductSettingsResult, resultV2.GetProductDataResult, category, productDtoV2, product, canRequestQuote, authority);
                yield return baseProductDtoV1;

                foreach (var getProductPriceParameter in getProductPriceParameters.Skip(1))
                {
                    yield return this.CreatePriceVariantProductDtoV1(siteContext, getProductPriceParameter, resultV1, parameterV1.GetPrices, product, baseProductDtoV1, mapper);
                }
            }
        }

        /// <summary>
        /// Fetches the Product entity for a V2 DTO and attaches its unit of measures, warehouses
        /// (each with its Warehouse entity), kit sections and kit section options from the lookup
        /// dictionaries in the V2 product data, using empty lists where a dictionary has no entry.
        /// The entity is modified in place, so later readers of the same entity see these
        /// collections.
        /// </summary>
        internal static Product GetProduct(GetProductDataResult getProductDataResult, Guid productId)
        {
            var product = getProductDataResult.Products.NullableGetValueOrDefault(productId);
            if (product == null)
            {
                throw new NullReferenceException(string.Format(ProductDtoWithoutMatchingProductMessage, productId));
            }

            product.ProductUnitOfMeasures = getProductDataResult.ProductUnitOfMeasures.NullableGetValueOrDefault(productId) ?? new List<ProductUnitOfMeasure>();
            product.ProductWarehouses = getProductDataResult.ProductWarehouses.NullableGetValueOrDefault(productId) ?? new List<ProductWarehouse>();
            foreach (var productWarehouse in product.ProductWarehouses)
            {
                productWarehouse.Warehouse = getProductDataResult.Warehouses.NullableGetValueOrDefault(productWarehouse.WarehouseId);
            }

            product.ProductKitSections = getProductDataResult.ProductKitSections.NullableGetValueOrDefault(productId) ?? new List<ProductKitSection>();
            foreach (var kitSection in product.ProductKitSections)
            {
                kitSection.ProductKitSectionOptions = getProductDataResult.ProductKitSectionOptions.NullableGetValueOrDefault(kitSection.Id) ?? new List<ProductKitSectionOption>();
            }

            return product;
        }

        /// <summary>
        /// Selects the caller's price parameters for one product; when there are none, returns a
        /// one-element array holding null, so callers build exactly one base DTO and pricing runs
        /// with no parameter.
        /// </summary>
        internal static ICollection<GetProductPriceParameter> GetProductPriceParameters(ICollection<GetProductPriceParameter> priceParameters, Guid productId)
        {
            var productPriceParameters = (priceParameters?.Where(p => p.ProductId == productId).ToArray()) ?? Array.Empty<GetProductPriceParameter>();

            return productPriceParameters.IsNullOrEmpty() ? new GetProductPriceParameter[] { null } : productPriceParameters;
        }

        /// <summary>
        /// Builds one V1 ProductDto from the V2 DTO and the Product entity, then adds parts by
        /// flag: attributes, detail URL, pricing, variant children, warehouses, cross-sells,
        /// accessories, related products and replacement product, and finally unit cost. Pricing
        /// and unit cost use the unit chosen by PopulateDefaultAndSelectedUnitOfMeasure, so that
        /// call comes before them.
        /// </summary>
        internal ProductDto CreateProductDtoV1(
            ISiteContext siteContext,
            IUnitOfWork unitOfWork,
            GetProductCollectionParameter parameterV1,
            GetProductCollectionResult resultV1,
            GetProductPriceParameter getProductPriceParameter,
            GetProductSettingsResult getProductSettingsResult,
            GetProductDataResult getProductDataResult,
            ICategory category,
            ProductDtoV2 productDtoV2,
            Product product,
            bool canRequestQuote,
            string authority)
        {
            // Null for products without a parent; the parent dictionary is filled because
            // CopyV1ToV2GetProductCollectionParameter sets GetParentProducts.
            var parentProduct = GetParentProduct(product, getProductDataResult);
            // The primary image's paths feed the three image sizes below, and its alt text heads
            // the default alt text.
            var primaryImage = GetPrimaryImage(productDtoV2);
            // The default alt text falls back through image alt text, product title, ERP
            // description and product number, so AltText below uses the V2 ImageAltText only when
            // all four are blank.
            var defaultImageAltText = GetDefaultImageAltText(productDtoV2, primaryImage);
            // Fields come mostly from the V2 DTO; sale price and dates, configuration, shipping
            // overrides, vendor, search boost and StyleParentId come from the entity. Blank
            // customer name and unit become null and missing content fields become empty strings.
            // Shipping sizes use the invariant culture, so 1.5 never becomes 1,5. SearchBoost goes
            // through Convert.ToInt32, which rounds half to even: 2.5 gives 2. QuoteRequired needs
            // quote permission plus a quote requirement on the product or its parent.
            var productDtoV1 = new ProductDto
            {
                Id = productDtoV2.Id,
                OrderLineId = getProductPriceParameter?.OrderLine?.Id,
                Name = productDtoV2.ProductDetail.Name,
                CustomerName = productDtoV2.CustomerProductNumber.IsBlank() ? null : productDtoV2.CustomerProductNumber,
                ShortDescription = productDtoV2.ProductTitle,
                ERPNumber = productDtoV2.ProductNumber,
                ERPDescription = productDtoV2.ProductDetail.ErpDescription,
                UrlSegment = productDtoV2.UrlSegment,
                BasicListPrice = productDtoV2.UnitListPrice,
                BasicSalePrice = product.BasicSalePrice,
                BasicSaleStartDate = product.BasicSaleStartDate?.LocalDateTime,
                BasicSaleEndDate = product.BasicSaleEndDate?.LocalDateTime,
                SmallImagePath = GetImagePath(authority, primaryImage?.SmallImagePath ?? string.Empty, primaryImage?.MediumImagePath ?? string.Empty, this.catalogGeneralSettings.Value.NotFoundSmallImagePath),
                MediumImagePath = GetImagePath(authority, primaryImage?.MediumImagePath ?? string.Empty, primaryImage?.MediumImagePath ?? string.Empty, this.catalogGeneralSettings.Value.NotFoundMediumImagePath),
                LargeImagePath = GetImagePath(authority, primaryImage?.LargeImagePath ?? string.Empty, primaryImage?.MediumImagePath ?? string.Empty, this.catalogGeneralSettings.Value.NotFoundLargeImagePath),
                CurrencySymbol = siteContext.CurrencyDto.CurrencySymbol,
                IsConfigured = product.IsConfigured,
                IsFixedConfiguration = productDtoV2.ConfigurationType == "Fixed",
                IsActive = productDtoV2.IsActive,
                IsDiscontinued = productDtoV2.IsDiscontinued,
                IsSponsored = productDtoV2.IsSponsored,
                IsHazardousGood = productDtoV2.ProductDetail.IsHazardousGood,
                IsSpecialOrder = productDtoV2.ProductDetail.IsSpecialOrder,
                IsGiftCard = productDtoV2.ProductDetail.IsGiftCard,
                AllowAnyGiftCardAmount = productDtoV2.ProductDetail.AllowAnyGiftCardAmount,
                IsSubscription = productDtoV2.ProductDetail.IsSubscription,
                QuoteRequired = canRequestQuote && (parentProduct?.IsQuoteRequired == true || productDtoV2.IsQuoteRequired),
                ManufacturerItem = productDtoV2.ManufacturerItem,
                PackDescription = productDtoV2.PackDescription,
                AltText = defaultImageAltText.IsNotBlank() ? defaultImageAltText : GetImageAltText(productDtoV2.ImageAltText, defaultImageAltText),
                CustomerUnitOfMeasure = productDtoV2.CustomerUnitOfMeasure.IsBlank() ? null : productDtoV2.CustomerUnitOfMeasure,
                CanBackOrder = productDtoV2.CanBackOrder,
                TrackInventory = productDtoV2.TrackInventory,
                MultipleSaleQty = productDtoV2.ProductDetail.MultipleSaleQty,
                MinimumOrderQty = productDtoV2.MinimumOrderQty,
                HtmlContent = parameterV1.GetHtmlContent ? (productDtoV2.ProductContent?.HtmlContent ?? string.Empty) : null,
                ProductCode = productDtoV2.ProductDetail.ProductCode,
                PriceCode = productDtoV2.ProductDetail.PriceCode,
                Sku = productDtoV2.ProductDetail.Sku,
                UPCCode = productDtoV2.ProductDetail.UpcCode,
                ModelNumber = productDtoV2.ProductDetail.ModelNumber,
                TaxCode1 = productDtoV2.ProductDetail.TaxCode1,
                TaxCode2 = productDtoV2.ProductDetail.TaxCode2,
                TaxCategory = productDtoV2.ProductDetail.TaxCategory,
                ShippingClassification = productDtoV2.ProductDetail.ShippingClassification,
                ShippingLength = productDtoV2.ProductDetail.ShippingLength.ToString(CultureInfo.InvariantCulture),
                ShippingWidth = productDtoV2.ProductDetail.ShippingWidth.ToString(CultureInfo.InvariantCulture),
                ShippingHeight = productDtoV2.ProductDetail.ShippingHeight.ToString(CultureInfo.InvariantCulture),
                ShippingWeight = productDtoV2.ProductDetail.ShippingWeight.ToString(CultureInfo.InvariantCulture),
                QtyPerShippingPackage = product.QtyPerShippingPackage,
                HandlingAmountOverride = product.HandlingAmountOverride,
                ShippingAmountOverride = product.ShippingAmountOverride,
                MetaDescription = productDtoV2.ProductContent?.MetaDescription ?? string.Empty,
                MetaKeywords = productDtoV2.ProductContent?.MetaKeywords ?? string.Empty,
                PageTitle = productDtoV2.ProductContent?.PageTitle ?? string.Empty,
                OpenGraphTitle = productDtoV2.ProductContent?.OpenGraphTitle ?? string.Empty,
                OpenGraphImage = this.urlHelper.Value.CreateCdnLinkIfCdnIsEnabled(productDtoV2.ProductContent?.OpenGraphImage ?? string.Empty),
                OpenGraphUrl = productDtoV2.ProductContent?.OpenGraphUrl ?? string.Empty,
                SortOrder = productDtoV2.ProductDetail.SortOrder,
                HasMsds = productDtoV2.ProductDetail.HasMsds,
                Unspsc = productDtoV2.ProductDetail.Unspsc,
                RoundingRule = productDtoV2.ProductDetail.RoundingRule,
                VendorNumber = (product.VendorId != null ? (getProductDataResult.Vendors.NullableGetValueOrDefault(product.VendorId)?.VendorNumber ?? string.Empty) : string.Empty),
                ConfigurationDto = PopulateConfigurationDto.CreateConfigurationDto(product, productDtoV2.ProductDetail.ProductKitSections?.ToArray() ?? Array.Empty<IProductKitSection>(), null, null, skipTranslations: true, getProductDataResult?.Products),
                UnitOfMeasure = productDtoV2.UnitOfMeasure,
                UnitOfMeasureDisplay = productDtoV2.UnitOfMeasureDisplay,
                UnitOfMeasureDescription = productDtoV2.UnitOfMeasureDescription,
                AllowedAddToCart = getProductSettingsResult.CanAddToCart,
                CanAddToWishlist = productDtoV2.CanAddToWishlist,
                CanShowPrice = productDtoV2.CanShowPrice,
                CanShowUnitOfMeasure = productDtoV2.CanShowUnitOfMeasure,
                CanConfigure = productDtoV2.CanConfigure,
                IsStyleProductParent = productDtoV2.IsVariantParent,
                StyleParentId = product.StyleParentId,
                Documents = productDtoV2.ProductDocuments?.ToList() ?? new List<DocumentDto>(),
                Specifications = productDtoV2.ProductSpecifications?.Select(CopyV2ToV1SpecificationDto).ToList() ?? new List<SpecificationDto>(),
                ProductUnitOfMeasures = GetProductUnitOfMeasures(productDtoV2),
                ProductImages = GetProductImages(defaultImageAltText, productDtoV2),
                Properties = productDtoV2.Properties,
                Score = productDtoV2.Score,
                ScoreExplanation = productDtoV2.ScoreExplanation,
                SearchBoost = Convert.ToInt32(product.SearchBoost),
                SearchBoostDecimal = product.SearchBoost,
                SalePriceLabel = productDtoV2.SalePriceLabel,
                CantBuy = productDtoV2.CantBuy,
                AllowZeroPricing = productDtoV2.AllowZeroPricing,
                Brand = productDtoV2.Brand,
                ProductLine = productDtoV2.ProductLine,
                ProductSubscription = productDtoV2.ProductDetail.Subscription ?? new ProductSubscriptionDto(),
                ReplacementProductId = productDtoV2.ProductDetail.ReplacementProductId,
                Availability = new AvailabilityDto { MessageType = AvailabilityMessageType.None },
                Badges = productDtoV2.ProductBadges?.ToList() ?? new List<BadgeDto>(),
            };

            // Attribute types are set only when requested; otherwise AttributeTypes keeps its
            // default.
            if (parameterV1.GetAttributeValues)
            {
                productDtoV1.AttributeTypes = productDtoV2.ProductAttributeTypes?.ToList() ?? new List<AttributeTypeDto>();
            }

            // Only the first brand and product line filter ids feed the detail URL, and only when
            // MakeBrandUrls is set and the id is present.
            Guid? brandId = parameterV1.BrandIds?.FirstOrDefault();
            Guid? productLineId = parameterV1.ProductLineIds?.FirstOrDefault();

            productDtoV1.ProductDetailUrl = PopulateProductDto.GetProductDetailUrl(
                    this.catalogPathBuilder.Value,
                    unitOfWork,
                    siteContext.WebsiteDto.Id,
                    parentProduct,
                    product,
                    category,
                    parameterV1.MakeBrandUrls && brandId != default ? getProductDataResult.Brands.NullableGetValueOrDefault(brandId.Value) : null,
                    parameterV1.MakeBrandUrls && productLineId != default ? getProductDataResult.ProductLines.NullableGetValueOrDefault(productLineId.Value) : null,
                    parameterV1.MakeBrandUrls);

            // Variant children get an option query argument naming their ERP number. Example:
            // /catalog/shirt becomes /catalog/shirt?option=ERP1, while a URL already containing a
            // question mark gets &option=ERP1 appended.
            if (product.StyleParentId != null)
            {
                productDtoV1.ProductDetailUrl = $"{productDtoV1.ProductDetailUrl}{(productDtoV1.ProductDetailUrl.Contains("?") ? "&" : "?")}option={product.ErpNumber}";
            }

            // Picks the default and selected unit of measure from the price parameter and returns
            // the unit to price in, which pricing and unit cost below both use.
            PopulateProductDtoUnitOfMeasure.PopulateDefaultAndSelectedUnitOfMeasure(productDtoV1, getProductPriceParameter, out var pricingUnitOfMeasure);

            if (parameterV1.GetPrices)
            {
                this.PopulatePricing(siteContext, resultV1, getProductPriceParameter, product, productDtoV1, pricingUnitOfMeasure);
            }

            // Variant children are filled by the V1 product styles pipe, given a
            // CreateProductDtoParameter carrying the caller's inventory, price, availability,
            // attribute, document and specification flags.
            if (parameterV1.GetProductStyles)
            {
                PopulateProductStyles.PopulateVariantChildren(this.perRequestCacheManager.Value, this.translationLocalizer.Value, this.catalogPipeline.Value, new CreateProductDtoParameter { IncludeAlternateInventory = parameterV1.IncludeAlternateInventory, GetPrices = parameterV1.GetPrices, ExcludeAvailability = parameterV1.ExcludeAvailability, GetProductSettingsResult = getProductSettingsResult, GetAttributeValues = parameterV1.GetAttributeValues, GetDocuments = parameterV1.GetDocuments, GetSpecifications = parameterV1.GetSpecifications }, productDtoV1, canRequestQuote);
            }

            if (parameterV1.GetWarehouses)
            {
                PopulateWarehouses(productDtoV2, productDtoV1, getProductDataResult, parameterV1, siteContext);
            }

            // Cross-sells are always fetched with prices, while accessories and related products
            // follow the caller's GetPrices flag.
            if (parameterV1.GetCrossSells)
            {
                var crossSellIds = unitOfWork.GetTypedRepository<IProductRepository>().GetActiveCrossSells(product.Id).Select(o => o.Id).ToArray();
                productDtoV1.CrossSells = this.GetRelatedProducts(category, true, crossSellIds, resultV1);
            }

            if (parameterV1.GetAccessories)
            {
                var accessoryIds = unitOfWork.GetTypedRepository<IProductRepository>().GetActiveAccessories(product.Id).Select(o => o.Id).ToArray();
                productDtoV1.Accessories = this.GetRelatedProducts(category, parameterV1.GetPrices, accessoryIds, resultV1);
            }

            // Related products are fetched as DTOs and joined back to the repository's key and
            // value pairs, so each RelatedProductDto carries its value; products the nested lookup
            // did not return drop out of the join.
            if (parameterV1.GetRelatedProducts)
            {
                var relatedProductIdsAndTypes = unitOfWork.GetTypedRepository<IProductRepository>().GetAllActiveRelatedProducts(product.Id).ToArray();
                var relatedProductIds = relatedProductIdsAndTypes.Select(o => o.Key).ToArray();
                productDtoV1.RelatedProducts = this.GetRelatedProducts(category, parameterV1.GetPrices, relatedProductIds, resultV1)
                    .Join(relatedProductIdsAndTypes, o => o.Id, r => r.Key, (productDto, relatedProductId) => new RelatedProductDto(productDto, relatedProductId.Value))
                    .ToList();
            }

            // The replacement is fetched through the V1 single-product service with hidden
            // products allowed, restrictions off and GetReplacementProduct false, so a
            // replacement's own replacement is not followed.
            if (parameterV1.GetReplacementProduct && product.ReplacementProductId.HasValue)
            {
                var getProductResult = this.productServiceV1.Value.GetProduct(new GetProductParameter { ProductId = product.ReplacementProductId.Value, GetHiddenProduct = true, EnforceRestrictions = false, GetReplacementProduct = false });
                productDtoV1.ReplacementProduct = getProductResult.ProductDto;
            }

            // Unit cost is filled last, after pricing, using the price parameter's order line when
            // there is one and the current user's salesperson flag.
            PopulateCosts.PopulateUnitCost(unitOfWork, this.orderLineUtilities, this.currencyFormatProvider, siteContext.UserProfileDto?.IsSalesperson ?? false, product, getProductPriceParameter?.OrderLine, pricingUnitOfMeasure, siteContext.CurrencyDto, productDtoV1);

            return productDtoV1;
        }

        /// <summary>
        /// Looks up the parent entity in ParentProducts by StyleParentId and throws
        /// NullReferenceException with ProductWithoutMatchingParentProductMessage when it is
        /// absent.
        /// </summary>
        internal static Product GetParentProduct(Product product, GetProductDataResult getProductDataResult)
        {
            if (!product.StyleParentId.HasValue)
            {
                return null;
            }

            var parentProduct = getProductDataResult.ParentProducts.NullableGetValueOrDefault(product.StyleParentId.Value);
            if (parentProduct == null)
            {
                throw new NullReferenceException(string.Format(ProductWithoutMatchingParentProductMessage, product.Id, product.StyleParentId.Value));
            }

            return parentProduct;
        }

        /// <summary>
        /// Orders images by SortOrder and takes the first of type Static; returns null when there
        /// are no images or none is Static.
        /// </summary>
        internal static ProductImageDto GetPrimaryImage(ProductDtoV2 productDtoV2) // internal for testing
        {
            return productDtoV2.ProductImages?.OrderBy(i => i.SortOrder).FirstOrDefault(o => o.ImageType == "Static");
        }

        /// <summary>
        /// Operator precedence makes the first test read as (AltText not blank, or false without an
        /// image); each later fallback is used only when the text before it is blank.
        /// </summary>
        internal static string GetDefaultImageAltText(ProductDtoV2 productDtoV2, ProductImageDto primaryImage) // internal for testing
        {
            return primaryImage?.AltText.IsNotBlank() ?? false ? primaryImage.AltText : (productDtoV2.ProductTitle.IsNotBlank() ? productDtoV2.ProductTitle : (productDtoV2.ProductDetail.ErpDescription.IsNotBlank() ? productDtoV2.ProductDetail.ErpDescription : productDtoV2.ProductNumber));
        }

        /// <summary>
        /// Fallback order is the requested size, then medium, then the configured not-found path.
        /// Example: an empty small path with a medium path fills the small slot with the medium
        /// image.
        /// </summary>
        internal string GetImagePath(string authority, string imagePath, string mediumImagePath, string notFoundImagePath)
        {
            return this.MapImagePath(authority, imagePath.IsNotBlank() ? imagePath : (mediumImagePath.IsNotBlank() ? mediumImagePath : notFoundImagePath));
        }

        /// <summary>
        /// Used both for the product AltText and for each image's alt text in GetProductImages.
        /// </summary>
        internal static string GetImageAltText(string imageAltText, string defaultImageAltText)
        {
            return imageAltText.IsNotBlank() ? imageAltText : defaultImageAltText;
        }

        /// <summary>
        /// If the CDN helper changed the path, the CDN link is returned as is; otherwise a
        /// root-relative path gets the request authority prefixed. Example: /images/a.jpg with a
        /// non-blank authority becomes an absolute URL, while an empty authority or a path not
        /// starting with a slash is returned unchanged.
        /// </summary>
        internal string MapImagePath(string authority, string imagePath) // internal for testing
        {
            var imagePathToUse = this.urlHelper.Value.CreateCdnLinkIfCdnIsEnabled(imagePath);

            if (imagePathToUse != imagePath)
            {
                return imagePathToUse;
            }

            if (imagePath.StartsWith("/") && authority.IsNotBlank())
            {
                return authority + imagePath;
            }

            return imagePath;
        }

        /// <summary>
        /// Builds the V1 unit list: the product's own unit first, with Guid.Empty as id and one per
        /// base unit, then the V2 search units sorted by display text. The own unit is default only
        /// when no search unit is marked default. A blank UnitOfMeasure yields an empty list even
        /// when search units exist.
        /// </summary>
        internal static List<ProductUnitOfMeasureDto> GetProductUnitOfMeasures(ProductDtoV2 productDtoV2)
        {
            return productDtoV2.UnitOfMeasure.IsNotBlank()
                ? new List<ProductUnitOfMeasureDto>
                        {
                    new ProductUnitOfMeasureDto
                            {
                                ProductUnitOfMeasureId = Guid.Empty,
                                UnitOfMeasure = productDtoV2.UnitOfMeasure,
                                UnitOfMeasureDisplay = productDtoV2.UnitOfMeasureDisplay,
                                Description = productDtoV2.UnitOfMeasureDescription,
                                QtyPerBaseUnitOfMeasure = decimal.One,
                                RoundingRule = productDtoV2.ProductDetail.RoundingRule,
                                IsDefault = !(productDtoV2.SearchUnitOfMeasures?.Any(o => o.IsDefault) ?? false),
                                Availability = new AvailabilityDto { MessageType = AvailabilityMessageType.None },
                            }
                        }.Concat(productDtoV2.SearchUnitOfMeasures?.Select(CopyV2ToV1ProductUnitOfMeasureDto).OrderBy(o => o.UnitOfMeasureDisplay) ?? Enumerable.Empty<ProductUnitOfMeasureDto>()).ToList()
                : new List<ProductUnitOfMeasureDto>();
        }

        /// <summary>
        /// Fills blank image alt texts with the default; the V2 image DTOs themselves are changed,
        /// and the V1 list holds those same objects.
        /// </summary>
        internal static List<ProductImageDto> GetProductImages(string defaultImageAltText, ProductDtoV2 productDtoV2)
        {
            return productDtoV2.ProductImages?.Select(o =>
                {
                    o.AltText = GetImageAltText(o.AltText, defaultImageAltText);
                    return o;
                }).ToList() ?? new List<ProductImageDto>();
        }

        /// <summary>
        /// Runs the shared pricing pipe for one DTO; a failure is recorded on resultV1 through
        /// CreateErrorServiceResult, whose return value is ignored, so building continues for this
        /// and the remaining products.
        /// </summary>
        internal void PopulatePricing(ISiteContext siteContext, GetProductCollectionResult resultV1, GetProductPriceParameter getProductPriceParameter, Product product, ProductDto productDtoV1, string pricingUnitOfMeasure) // internal for testing
        {
            var (resultCode, subCode, message) = Pipelines.Pipes.CreateProductDto.PopulatePricing.GetProductPricing(this.pricingPipeline.Value, this.productUtilities.Value, siteContext.UserProfileDto?.IsSalesperson ?? false, siteContext.CurrencyDto.CurrencyCode, pricingUnitOfMeasure, getProductPriceParameter, product, productDtoV1);
            if (resultCode != ResultCode.Success)
            {
                this.CreateErrorServiceResult(resultV1, subCode, message);
            }
        }

        /// <summary>
        /// Standard products whose matching price parameter carries a Configuration are first
        /// passed through PopulateWarehousesForConfiguredProduct with that configuration, before
        /// the V2 warehouses are copied. Warehouse quantities are then converted into the DTO's
        /// current unit of measure.
        /// </summary>
        internal static void PopulateWarehouses(ProductDtoV2 productDtoV2, ProductDto productDtoV1, GetProductDataResult result, GetProductCollectionParameter getProductCollectionParameter, ISiteContext siteContext) // internal for testing
        {
            // InventoryPipes > PopulateWarehouses
            if (productDtoV2.ConfigurationType == "Standard")
            {
                var configuration = getProductCollectionParameter?.PriceParameters?.FirstOrDefault(o => o.ProductId == productDtoV2.Id)?.Configuration;
                if (configuration != null)
                {
                    GetProductDataUtilities.PopulateWarehousesForConfiguredProduct(new GetProductDataParameter(siteContext.WebsiteDto.Id, siteContext.LanguageDto.Id, siteContext.BillTo?.Id, siteContext.ShipTo?.Id, getProductCollectionParameter.CategoryId, getProductCollectionParameter.ApplyPersonalization, new List<string> { "warehouses" }, null), result, productDtoV2, null, null, configuration, null, null);
                }
            }

            // Null when the current unit is not found among ProductUnitOfMeasures, in which case
            // each warehouse keeps the V2 QtyAvailable.
            var currentQtyPerBaseUnitOfMeasure = productDtoV1.ProductUnitOfMeasures?.FirstOrDefault(o => o.UnitOfMeasure == productDtoV1.UnitOfMeasure)?.QtyPerBaseUnitOfMeasure;

            productDtoV1.Warehouses = productDtoV2.ProductWarehouses?.Select(dto => CopyV2ToV1WarehouseDto(dto, currentQtyPerBaseUnitOfMeasure)).ToList() ?? new List<WarehouseDto>();
        }

        /// <summary>
        /// Loads related products through the V1 collection service with the filter category and
        /// the price flag; an empty id list returns at once without a call. On failure the error is
        /// recorded on resultV1 and an empty list returned.
        /// </summary>
        internal List<ProductDto> GetRelatedProducts(ICategory category, bool getPrices, IList<Guid> relatedProductIds, GetProductCollectionResult resultV1)
        {
            if (!relatedProductIds.Any())
            {
                return new List<ProductDto>();
            }

            var relatedProductsResult = this.productServiceV1.Value.GetProductCollection(new GetProductCollectionParameter { CategoryId = category?.Id, ProductIds = relatedProductIds, GetPrices = getPrices });

            if (relatedProductsResult.ResultCode != ResultCode.Success)
            {
                this.CreateErrorServiceResult(resultV1, relatedProductsResult.SubCode, relatedProductsResult.Message);

                return new List<ProductDto>();
            }

            // Results keep the order of relatedProductIds. Example: ids [B, A] with results A, B
            // sort to B, A; ids the service did not return are simply absent.
            return relatedProductsResult.ProductDtos.OrderBy(o => relatedProductIds.IndexOf(o.Id)).ToList();
        }

        /// <summary>
        /// Copies the base DTO with the mapper, then gives the copy its own order line id, unit of
        /// measure and, when prices are wanted, pricing from this price parameter; every other
        /// field stays as on the base DTO.
        /// </summary>
        internal ProductDto CreatePriceVariantProductDtoV1(ISiteContext siteContext, GetProductPriceParameter getProductPriceParameter, GetProductCollectionResult resultV1, bool getPrices, Product product, ProductDto baseProductDtoV1, IMapper mapper)
        {
            var productDto = mapper.Map<ProductDto>(baseProductDtoV1);
            productDto.OrderLineId = getProductPriceParameter?.OrderLine?.Id;
            PopulateProductDtoUnitOfMeasure.PopulateDefaultAndSelectedUnitOfMeasure(productDto, getProductPriceParameter, out var pricingUnitOfMeasure);
            if (getPrices)
            {
                this.PopulatePricing(siteContext, resultV1, getProductPriceParameter, product, productDto, pricingUnitOfMeasure);
            }

            return productDto;
        }

        /// <summary>
        /// Maps a V2 specification to the V1 shape; IsActive is always set true.
        /// </summary>
        internal static SpecificationDto CopyV2ToV1SpecificationDto(SpecificationDtoV2 specificationDtoV2)
        {
            return new SpecificationDto
            {
                SpecificationId = specificationDtoV2.Id,
                Name = specificationDtoV2.Name,
                NameDisplay = specificationDtoV2.NameDisplay,
                Value = specificationDtoV2.Value,
                Description = specificationDtoV2.Description,
                SortOrder = specificationDtoV2.SortOrder,
                IsActive = true,
                HtmlContent = specificationDtoV2.HtmlContent
            };
        }

        /// <summary>
        /// Maps a V2 search unit of measure, keeping its id and default flag and starting with a
        /// None availability message.
        /// </summary>
        internal static ProductUnitOfMeasureDto CopyV2ToV1ProductUnitOfMeasureDto(SearchUnitOfMeasureDto searchUnitOfMeasureDto)
        {
            return new ProductUnitOfMeasureDto
            {
                ProductUnitOfMeasureId = searchUnitOfMeasureDto.Id,
                UnitOfMeasure = searchUnitOfMeasureDto.UnitOfMeasure,
                UnitOfMeasureDisplay = searchUnitOfMeasureDto.UnitOfMeasureDisplay,
                Description = searchUnitOfMeasureDto.Description,
                QtyPerBaseUnitOfMeasure = searchUnitOfMeasureDto.QtyPerBaseUnitOfMeasure,
                RoundingRule = searchUnitOfMeasureDto.RoundingRule,
                IsDefault = searchUnitOfMeasureDto.IsDefault,
                Availability = new AvailabilityDto { MessageType = AvailabilityMessageType.None },
            };
        }

        /// <summary>
        /// Qty is the raw quantity divided by units per base unit, rounded down. Example: raw 25
        /// with 12 per unit gives 2; with no current unit factor the V2 QtyAvailable is used as is.
        /// </summary>
        internal static WarehouseDto CopyV2ToV1WarehouseDto(WarehouseDtoV2 warehouseDtoV2, decimal? currentQtyPerBaseUnitOfMeasure)
        {
            return new WarehouseDto
            {
                Name = warehouseDtoV2.Name,
                Description = warehouseDtoV2.Description,
                Qty = currentQtyPerBaseUnitOfMeasure == null ? warehouseDtoV2.QtyAvailable : Math.Floor(warehouseDtoV2.RawQtyAvailable / currentQtyPerBaseUnitOfMeasure.Value),
                Properties = warehouseDtoV2.Properties,
                MessageType = AvailabilityMessageType.None,
            };
        }

        /// <summary>
        /// Writes inventory-derived fields onto each V1 DTO: quantity on hand, real-time flag, back
        /// order, add to cart and availability for the product and each unit of measure. Returns
        /// early without product data, and on a failed quantity or availability call after
        /// recording the error on resultV1, leaving those fields as built.
        /// </summary>
        internal void PopulateInventory(ISiteContext siteContext, IUnitOfWork unitOfWork, GetProductCollectionParameter parameterV1, GetProductDataResult getProductDataResult, GetProductCollectionResult resultV1)
        {
            this.PopulateInventoryWasCalled = true;

            var products = getProductDataResult?.Products.Values.ToList() ?? new List<Product>();
            if (products.IsNullOrEmpty())
            {
                return;
            }

            // Preloads inventory into the per-request cache before quantities are requested;
            // CacheInventory does nothing unless the inventory service is Generic.
            this.CacheInventory(siteContext, unitOfWork, parameterV1.IncludeAlternateInventory, products.Select(o => o.Id).ToArray());

            // True for discontinued products that either don't track inventory or have nothing on
            // hand; it reads QtyOnHand, so it must run after QtyOnHand is set in the loop below.
            bool IsDiscontinuedAndOutOfInventory(ProductDto productDtoV1)
            {
                return productDtoV1.IsDiscontinued && (!productDtoV1.TrackInventory || productDtoV1.QtyOnHand <= decimal.Zero);
            }

            var getQtyOnHandResult = PopulateQtyOnHand.GetQtyOnHand(this.inventoryPipeline.Value, this.shippingGeneralSettings.Value, siteContext, products, parameterV1.GetProductAvailabilityParameters, parameterV1.IncludeAlternateInventory);
            if (getQtyOnHandResult.ResultCode != ResultCode.Success)
            {
                this.CreateErrorServiceResult(resultV1, getQtyOnHandResult.SubCode, getQtyOnHandResult.Message);

                return;
            }

            // True when availability is excluded, or real-time inventory is on and shown; then the
            // availability pipeline is skipped, each product gets a fresh None availability and
            // units keep the availability they have.
            var populateAvailability = parameterV1.ExcludeAvailability || (resultV1.GetProductSettingsResult.RealTimeInventory && resultV1.GetProductSettingsResult.ShowInventoryAvailability);
            PopulateAvailabilitiesResult populateAvailabilitiesResult = null;
            if (!populateAvailability)
            {
                // Availability is requested for every product with inventory data except those
                // with a StyleClassId, passing the caller's matching availability parameter when
                // one exists.
                var productAvailabilityParameters = getQtyOnHandResult.Inventories
                    .Select(o => new ProductAvailabilityParameterDto { Product = getProductDataResult.Products[o.Key], AvailableQty = o.Value.QtyOnHand, GetProductAvailabilityParameter = parameterV1.GetProductAvailabilityParameters?.FirstOrDefault(p => p.ProductId == o.Key) }).Where(o => !o.Product.StyleClassId.HasValue).ToArray();
                populateAvailabilitiesResult = this.catalogPipeline.Value.PopulateAvailabilities(new PopulateAvailabilitiesParameter(siteContext, productAvailabilityParameters, resultV1.GetProductSettingsResult));
                if (populateAvailabilitiesResult.ResultCode != ResultCode.Success)
                {
                    this.CreateErrorServiceResult(resultV1, populateAvailabilitiesResult.SubCode, populateAvailabilitiesResult.Message);

                    return;
                }
            }

            // The back-order allowance depends on whether the fulfillment method is pick up or
            // delivery.
            var canBackOrder = siteContext.FulfillmentMethod.EqualsIgnoreCase(FulfillmentMethod.PickUp.ToString()) ? resultV1.GetProductSettingsResult.AllowBackOrderForPickup : resultV1.GetProductSettingsResult.AllowBackOrderForDelivery;
            foreach (var productDtoV1 in resultV1.ProductDtos)
            {
                var inventory = getQtyOnHandResult.Inventories.NullableGetValueOrDefault(productDtoV1.Id);
                var pricingUnitOfMeasure = parameterV1.PriceParameters?.FirstOrDefault(o => o.ProductId == productDtoV1.Id)?.UnitOfMeasure;
                // Products with no inventory entry get zero on hand.
                productDtoV1.QtyOnHand = inventory?.QtyOnHand ?? decimal.Zero;
                productDtoV1.RequiresRealTimeInventory = getQtyOnHandResult.RequiresRealTimeInventory;
                // Example: with back order allowed, a discontinued product that tracks inventory
                // with 0 on hand gets false, while the same product with 5 on hand gets true.
                productDtoV1.CanBackOrder = canBackOrder && !IsDiscontinuedAndOutOfInventory(productDtoV1);

                // The pipeline result is verified before use; CantBuy then forces add to cart off
                // unless the caller asked to ignore it.
                var canAddToCartResult = this.catalogPipeline.Value.CanAddToCart(new CanAddToCartParameter(productDtoV1, resultV1.GetProductSettingsResult, parameterV1.IgnoreIsConfigured));
                PipelineHelper.VerifyResults(canAddToCartResult);
                productDtoV1.CanAddToCart = canAddToCartResult.CanAddToCart;

                if (productDtoV1.CantBuy && !parameterV1.IgnoreCantBuy)
                {
                    productDtoV1.CanAddToCart = false;
                }

                // View details is allowed only when adding to cart is not, and quantity entry only
                // when it is.
                productDtoV1.CanViewDetails = !productDtoV1.CanAddToCart;
                productDtoV1.CanEnterQuantity = productDtoV1.CanAddToCart;
                // Products missing from the availability result keep their current Availability.
                var populateAvailabilitiesDto = !populateAvailability
                    ? populateAvailabilitiesResult.PopulateAvailabilitiesDtos.NullableGetValueOrDefault(productDtoV1.Id)
                    : new PopulateAvailabilitiesDto { AvailabilityDto = new AvailabilityDto() { MessageType = AvailabilityMessageType.None } };
                productDtoV1.Availability = populateAvailabilitiesDto?.AvailabilityDto ?? productDtoV1.Availability;
                productDtoV1.Availability.RequiresRealTimeInventory = productDtoV1.RequiresRealTimeInventory;
                // Unit availability can replace the product availability: the unit matching the
                // price parameter's unit of measure wins, and when no pricing unit is given the
                // default unit's availability is used.
                foreach (var productUnitOfMeasureDto in productDtoV1.ProductUnitOfMeasures)
                {
                    if (populateAvailability)
                    {
                        productUnitOfMeasureDto.Availability.RequiresRealTimeInventory = productUnitOfMeasureDto.IsDefault && productDtoV1.RequiresRealTimeInventory;
                    }
                    else
                    {
                        var availabilityDto = populateAvailabilitiesDto?.UnitOfMeasureAvailabilityDtos.NullableGetValueOrDefault(productUnitOfMeasureDto.ProductUnitOfMeasureId);
                        // When the pipeline returns the very object already used as the product
                        // availability, a copy is made so the unit's RequiresRealTimeInventory
                        // flag set next is not written onto the shared product availability.
                        productUnitOfMeasureDto.Availability = availabilityDto == productDtoV1.Availability ? new AvailabilityDto { MessageType = availabilityDto.MessageType, Message = availabilityDto.Message } : availabilityDto ?? productUnitOfMeasureDto.Availability;
                        productUnitOfMeasureDto.Availability.RequiresRealTimeInventory = productUnitOfMeasureDto.IsDefault && productDtoV1.RequiresRealTimeInventory;
                        if (pricingUnitOfMeasure == productUnitOfMeasureDto.UnitOfMeasure)
                        {
                            productDtoV1.Availability = productUnitOfMeasureDto.Availability;
                        }
                    }

                    if (productUnitOfMeasureDto.IsDefault && pricingUnitOfMeasure == null)
                    {
                        productDtoV1.Availability = productUnitOfMeasureDto.Availability;
                    }
                }
            }
        }

        /// <summary>
        /// Loads on-hand quantities from the pick-up warehouse or the site warehouse, depending on
        /// fulfillment method, and caches them under ProductInventory. Alternate inventory is
        /// included only for non-pickup requests that asked for it.
        /// </summary>
        internal void CacheInventory(ISiteContext siteContext, IUnitOfWork unitOfWork, bool includeAlternateInventory, ICollection<Guid> productIds)
        {
            if (!this.inventorySettings.Value.InventoryService.EqualsIgnoreCase("Generic"))
            {
                return;
            }

            var forPickup = siteContext.FulfillmentMethod.EqualsIgnoreCase(FulfillmentMethod.PickUp.ToString());
            var warehouseId = forPickup ? siteContext.PickUpWarehouseDto.Id : siteContext.WarehouseDto.Id;
            var productInventory = unitOfWork.GetTypedRepository<IProductWarehouseRepository>().GetQtyOnHand(warehouseId, productIds, includeAlternateInventory && !forPickup);
            this.perRequestCacheManager.Value.Add(nameof(ProductInventory), productInventory);
        }

        /// <summary>
        /// Groups every warehouse entry of every DTO by warehouse name and calls the availability
        /// pipeline once per warehouse, with each product's quantity there. Matching messages are
        /// written onto the V1 warehouse DTOs, and products absent from a result keep MessageType
        /// None. A failed call ends the whole method, so later groups keep None too. Example:
        /// products A and B both stocked in warehouse W give one call for W with two entries.
        /// </summary>
        internal void PopulateWarehouseAvailabilities(ISiteContext siteContext, GetProductCollectionResultV2 resultV2, GetProductCollectionResult result)
        {
            this.PopulateWarehouseAvailabilitiesWasCalled = true;

            foreach (var group in result.ProductDtos.SelectMany(o => o.Warehouses.Select(p => new { ProductId = o.Id, Warehouse = p })).GroupBy(o => o.Warehouse.Name))
            {
                var productAvailabilityParameters = group.Select(o => new ProductAvailabilityParameterDto { Product = resultV2.GetProductDataResult.Products[o.ProductId], AvailableQty = o.Warehouse.Qty }).ToArray();
                var populateAvailabilitiesResult = this.catalogPipeline.Value.PopulateAvailabilities(new PopulateAvailabilitiesParameter(siteContext, productAvailabilityParameters, resultV2.GetProductSettingsResult));
                if (populateAvailabilitiesResult.ResultCode != ResultCode.Success)
                {
                    // Availability being missing for a warehouse isn't a reason to not perform the search.
                    return;
                }

                foreach (var o in group)
                {
                    populateAvailabilitiesResult.PopulateAvailabilitiesDtos.TryGetValue(o.ProductId, out var populateAvailabilitiesDto);

                    if (populateAvailabilitiesDto != null)
                    {
                        o.Warehouse.MessageType = populateAvailabilitiesDto.AvailabilityDto.MessageType;
                        o.Warehouse.Message = populateAvailabilitiesDto.AvailabilityDto.Message;
                    }
                }
            }
        }

        /// <summary>
        /// Subclass of the V2 parameter that re-declares four of its constructors as public;
        /// CopyV1ToV2GetProductCollectionParameter uses only the site-context overload.
        /// </summary>
        private class ExposedGetProductCollectionParameter : GetProductCollectionParameterV2
        {
            public ExposedGetProductCollectionParameter(ISiteContext siteContext)
                : base(siteContext)
            {
            }

            public ExposedGetProductCollectionParameter(ISiteContext siteContext, ProductCollectionParameter productCollectionParameter, ICollection<string> expandTokens, ICollection<string> includeAttributeTokens)
                : base(siteContext, productCollectionParameter, expandTokens, includeAttributeTokens)
            {
            }

            public ExposedGetProductCollectionParameter(GetProductParameterV2 getProductParameter)
                : base(getProductParameter)
            {
            }

            public ExposedGetProductCollectionParameter(ISiteContext siteContext, IList<Guid> productIds, int? pageSize, ICollection<string> expandTokens, ICollection<string> includeAttributeTokens)
                : base(siteContext, productIds, pageSize, expandTokens, includeAttributeTokens)
            {
            }
        }
    }
}
