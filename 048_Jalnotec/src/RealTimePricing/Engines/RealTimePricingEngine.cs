/*
 * Prices a batch of product requests for the current site by checking a local cache, then a shared
 * cache, then an external pricing service for whatever is still missing.
 * GetPricingResultsForProductList drives the flow: GetPricesFromCache returns the hits,
 * GetPricesFromService prices the rest in pages, and a second service pass retries the leftovers
 * one request per call. Configured and fixed-configuration products get extra child requests
 * before the service call, and afterwards the prices of their chosen options are added onto the
 * parent's result. The warehouse, bill-to and site context are captured once in the constructor
 * and feed every cache key and service parameter. configuredProductDictionary is filled by
 * AddPricingServiceParametersForConfiguredProducts and read by UpdatePricesForConfiguredProducts,
 * so those two must run in that order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Caching;
using Jalnotec.Core.Context;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.Caching.SharedCacheManager;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
using Jalnotec.Core.Plugins.ExternalPricingService;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups.AccountManagement;
using Jalnotec.Core.SystemSetting.Groups.Shipping;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Extensions;
using Jalnotec.RealTimeInventory.Plugins;
using Jalnotec.RealTimePricing.Plugins;
using Jalnotec.RealTimePricing.SystemSettings;
using Microsoft.EntityFrameworkCore;

namespace Jalnotec.RealTimePricing.Engines
{
    /// <summary>
    /// Holds per-instance state: the site context snapshot, the derived bill-to and warehouse, the
    /// configured products of the last service pass, and a page-size override that
    /// GetPricingResultsForProductList sets part way through.
    /// </summary>
    public sealed class RealTimePricingEngine : IRealTimePricingEngine, IDependency
    {
        #region Fields

        private readonly IExternalPricingServiceFactory externalPricingServiceFactory;
        private readonly ICacheManager cacheManager;
        private readonly ISharedCacheManager sharedCacheManager;
        /// <summary>
        /// Read again for BatchSize and TimeoutSeconds on every service pass, besides giving the
        /// pricing cache lifetime in the constructor.
        /// </summary>
        private readonly RealTimePricingSettings realTimePricingSettings;
        private readonly IUnitOfWorkFactory unitOfWorkFactory;
        private readonly IProductUtilities productUtilities;
        /// <summary>
        /// A zero duration turns off the local pricing cache and the shared pricing writes;
        /// CachePricingServiceResult and GetPricesFromService both test it before writing.
        /// </summary>
        private readonly TimeSpan pricingCacheDuration;
        /// <summary>
        /// Only an exactly zero value skips local inventory caching in CachePricingServiceResult,
        /// while the shared inventory write needs a value above zero.
        /// </summary>
        private readonly TimeSpan inventoryCacheDuration;
        private readonly ISiteContext siteContext;
        private readonly ShippingGeneralSettings shippingGeneralSettings;
        private readonly CustomerDefaultsSettings customerDefaultsSettings;
        /// <summary>
        /// When true, results whose four unit prices are all zero are still written to the shared
        /// cache; the local cache takes them either way.
        /// </summary>
        private readonly bool cacheZeroPricing;
        private readonly IInventoryCacheKeyProvider inventoryCacheKeyProvider;
        private readonly IPricingCacheKeyProvider pricingCacheKeyProvider;
        /// <summary>
        /// The bill-to used in both cache keys and service parameters, fixed for this instance's
        /// lifetime.
        /// </summary>
        private readonly Guid? pricingBillToId;
        /// <summary>
        /// Warehouse name used in cache keys and service parameters; empty rather than null when no
        /// warehouse is known.
        /// </summary>
        private readonly string pricingWarehouse;
        /// <summary>
        /// Configured or fixed-configuration products of the current service pass, keyed by id;
        /// rebuilt on each GetPricesFromService call that reaches the product lookup.
        /// </summary>
        private Dictionary<Guid, Product> configuredProductDictionary;
        /// <summary>
        /// Page size used instead of the BatchSize setting when above zero; it starts at zero and
        /// GetPricingResultsForProductList sets it to one.
        /// </summary>
        private int batchSizeOverride;

        #endregion

        #region Constructors

        public RealTimePricingEngine(
            IExternalPricingServiceFactory externalPricingServiceFactory,
            ICacheManager cacheManager,
            RealTimePricingSettings realTimePricingSettings,
            Jalnotec.RealTimeInventory.SystemSettings.RealTimeInventorySettings realTimeInventorySettings,
            IUnitOfWorkFactory unitOfWorkFactory,
            IProductUtilities productUtilities,
            ISharedCacheManager sharedCacheManager,
            ShippingGeneralSettings shippingGeneralSettings,
            CustomerDefaultsSettings customerDefaultsSettings,
            PerformanceSettings performanceSettings,
            IInventoryCacheKeyProvider inventoryCacheKeyProvider,
            IPricingCacheKeyProvider pricingCacheKeyProvider)
        {
            this.externalPricingServiceFactory = externalPricingServiceFactory;
            this.cacheManager = cacheManager;
            this.realTimePricingSettings = realTimePricingSettings;
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.productUtilities = productUtilities;
            this.sharedCacheManager = sharedCacheManager;
            this.pricingCacheDuration = TimeSpan.FromMinutes(this.realTimePricingSettings.CacheLifetimeMinutes);
            this.inventoryCacheDuration = TimeSpan.FromMinutes(realTimeInventorySettings.CacheLifetimeMinutes);
            // The context is read once here, so the bill-to and warehouse computed below keep this
            // snapshot even if SiteContext.Current later changes.
            this.siteContext = SiteContext.Current;
            this.shippingGeneralSettings = shippingGeneralSettings;
            this.customerDefaultsSettings = customerDefaultsSettings;
            this.cacheZeroPricing = performanceSettings.CacheZeroPricing;
            this.inventoryCacheKeyProvider = inventoryCacheKeyProvider;
            this.pricingCacheKeyProvider = pricingCacheKeyProvider;
            // These two calls read siteContext and the settings fields, so they must stay after
            // those assignments.
            this.pricingBillToId = this.GetPricingBillToId();
            this.pricingWarehouse = this.GetPricingWarehouse();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns a result for each request that any source could price; requests with no result
        /// in any pass are left out of the dictionary. The first service pass uses the configured
        /// batch size and the second sends each leftover request alone, so a single failing item in
        /// a page cannot leave its page-mates unpriced. Example: with BatchSize 50 and 120 misses,
        /// the first pass makes 3 calls; if 2 requests still lack a result, the second pass makes 2
        /// single-item calls.
        /// </summary>
        public IDictionary<ProductPriceParameter, PricingServiceResult> GetPricingResultsForProductList(IDictionary<Guid, ProductPriceParameter> productPriceParameters)
        {
            IDictionary<ProductPriceParameter, PricingServiceResult> pricingResults = this.GetPricesFromCache(productPriceParameters);
            List<ProductPriceParameter> productPriceParametersWithoutPricingResult = GetProductPriceParametersWithoutPricingResult(productPriceParameters, pricingResults);
            // Service results are placed before the cache results in the concatenation;
            // ToDictionary throws on a repeated key, so the two sets must not share a request.
            pricingResults = this.GetPricesFromService(productPriceParametersWithoutPricingResult)
                .Concat(pricingResults)
                .ToDictionary(o => o.Key, o => o.Value);

            // The field is not reset, so any later call on this same instance also pages one
            // request at a time.
            this.batchSizeOverride = 1;

            // Recomputed against the merged results, so only requests still unpriced after the
            // cache and the first service pass are retried.
            productPriceParametersWithoutPricingResult = GetProductPriceParametersWithoutPricingResult(productPriceParameters, pricingResults);
            pricingResults = this.GetPricesFromService(productPriceParametersWithoutPricingResult)
                .Concat(pricingResults)
                .ToDictionary(o => o.Key, o => o.Value);

            return pricingResults;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the requests whose value is not yet a key of pricingResults, matched with ==.
        /// Every request is compared with every result, so the cost grows with the product of the
        /// two counts. A request object that appears under several Guids is returned once per
        /// entry.
        /// </summary>
        private static List<ProductPriceParameter> GetProductPriceParametersWithoutPricingResult(IDictionary<Guid, ProductPriceParameter> productPriceParameters, IDictionary<ProductPriceParameter, PricingServiceResult> pricingResults)
        {
            return productPriceParameters
                    .Where(o => !pricingResults.Any(p => p.Key == o.Value))
                    .Select(o => o.Value)
                    .ToList();
        }

        /// <summary>
        /// Falls back to the guest ERP customer id from the settings when the context has no
        /// bill-to, so anonymous visitors still get a bill-to for pricing and cache keys.
        /// </summary>
        private Guid? GetPricingBillToId()
        {
            return this.siteContext.BillTo?.Id ?? this.customerDefaultsSettings.GuestErpCustomerId;
        }

        /// <summary>
        /// A pickup order with warehouse pickup enabled prices against the chosen pickup warehouse;
        /// otherwise the site's warehouse is used. A missing pickup warehouse yields an empty
        /// string rather than falling back to the site warehouse.
        /// </summary>
        private string GetPricingWarehouse()
        {
            string str;
            if (this.shippingGeneralSettings.EnableWarehousePickup && this.siteContext.FulfillmentMethod == FulfillmentMethod.PickUp.ToString())
            {
                WarehouseDto warehouseDto = this.siteContext.PickUpWarehouseDto;
                if (warehouseDto == null)
                {
                    str = null;
                }
                else
                {
                    str = warehouseDto.Name;
                }
            }
            else
            {
                WarehouseDto currencyDto = this.siteContext.WarehouseDto;
                if (currencyDto == null)
                {
                    str = null;
                }
                else
                {
                    str = currencyDto.Name;
                }
            }
            return str ?? string.Empty;
        }

        /// <summary>
        /// Checks the local cache for each request, then looks up all the local misses in one
        /// shared-cache call. Shared hits are copied into the local cache so the next lookup stays
        /// local. Misses in both caches are simply absent from the result.
        /// </summary>
        private IDictionary<ProductPriceParameter, PricingServiceResult> GetPricesFromCache(IDictionary<Guid, ProductPriceParameter> productPriceParameters)
        {
            var pricingResults = new Dictionary<ProductPriceParameter, PricingServiceResult>();

            // Keyed by cache key so that shared-cache answers, which carry only the key, can be
            // mapped back to their requests. Two requests that produce the same key collapse into
            // one entry, and the later one wins.
            var remainingProductPriceParameters = new Dictionary<string, ProductPriceParameter>();
            foreach (var productPriceParameter in productPriceParameters)
            {
                // The key uses the live SiteContext.Current, while the warehouse and bill-to come
                // from the constructor snapshot.
                string cacheKey = this.pricingCacheKeyProvider.GetCacheKey(
                    productPriceParameter.Value,
                    this.pricingWarehouse,
                    this.pricingBillToId,
                    Core.Context.SiteContext.Current);

                PricingServiceResult pricingServiceResult = this.cacheManager.Get<PricingServiceResult>(cacheKey);
                if (pricingServiceResult != null)
                {
                    pricingResults[productPriceParameter.Value] = pricingServiceResult;
                }
                else
                {
                    remainingProductPriceParameters[cacheKey] = productPriceParameter.Value;
                }
            }

            // Skipping the shared cache when every request was a local hit avoids an empty round
            // trip.
            if (!remainingProductPriceParameters.Any())
            {
                return pricingResults;
            }

            IEnumerable<SharedCacheParameter> sharedCacheParameters = remainingProductPriceParameters.Keys.Select(o => new SharedCacheParameter(SharedCacheRegion.Pricing, o));

            // Entries without a cached value are filtered out, so only real shared hits are mapped
            // back and stored locally.
            foreach (SharedCacheResult<PricingServiceResult> sharedCacheResult in this.sharedCacheManager.Get<PricingServiceResult>(sharedCacheParameters).Where(o => o.CachedValue != null))
            {
                ProductPriceParameter productPriceParameter = remainingProductPriceParameters[sharedCacheResult.SharedCacheKeyValue];
                // Also refreshes the local inventory entries carried inside the cached result.
                CachePricingServiceResult(sharedCacheResult.SharedCacheKeyValue, productPriceParameter, sharedCacheResult.CachedValue);
                pricingResults[productPriceParameter] = sharedCacheResult.CachedValue;
            }

            return pricingResults;
        }

        /// <summary>
        /// Builds service parameters for requests whose ProductId parses as a Guid, adds child
        /// parameters for configured products, calls the external service, and folds the child
        /// prices into each parent. It then returns and caches results only for the given requests;
        /// child parameters are priced but never returned by this method. Local cache writes happen
        /// inline, while shared-cache writes are started in the background and not awaited.
        /// </summary>
        private IDictionary<ProductPriceParameter, PricingServiceResult> GetPricesFromService(List<ProductPriceParameter> productPriceParameters)
        {
            var pricingResults = new Dictionary<ProductPriceParameter, PricingServiceResult>();

            Dictionary<ProductPriceParameter, PricingServiceParameter> pricingServiceParameters = this.GetPricingServiceParameters(productPriceParameters);
            // With no parsable product id there is nothing to send, and
            // configuredProductDictionary keeps whatever the previous call left in it.
            if (!pricingServiceParameters.Any())
            {
                return pricingResults;
            }

            // Must run before UpdatePricesForConfiguredProducts, which reads the product
            // dictionary filled here.
            this.AddPricingServiceParametersForConfiguredProducts(productPriceParameters, pricingServiceParameters);

            IDictionary<PricingServiceParameter, PricingServiceResult> externalPricingServiceResults = GetExternalPricingServiceResults(pricingServiceParameters);
            UpdatePricesForConfiguredProducts(productPriceParameters, pricingServiceParameters, externalPricingServiceResults);

            var warehouseId = this.siteContext?.WarehouseDto?.Id;
            var pricingAddSharedCacheParameters = new List<AddSharedCacheParameter<PricingServiceResult>>();
            var inventoryAddSharedCacheParameters = new List<AddSharedCacheParameter<ProductInventory>>();

            foreach (ProductPriceParameter productPriceParameter in productPriceParameters)
            {
                PricingServiceParameter pricingServiceParameter;
                if (!pricingServiceParameters.TryGetValue(productPriceParameter, out pricingServiceParameter))
                {
                    continue;
                }

                // Matched by key with == across all service results; a request whose parameter got
                // no answer is skipped and stays unpriced for this pass.
                PricingServiceResult pricingServiceResult = externalPricingServiceResults.FirstOrDefault(o => o.Key == pricingServiceParameter).Value;
                if (pricingServiceResult == null)
                {
                    continue;
                }

                // The returned result always carries the unit of measure that was asked for,
                // whatever the service reported.
                pricingServiceResult.UnitOfMeasure = productPriceParameter.UnitOfMeasure;

                pricingResults[productPriceParameter] = pricingServiceResult;

                string cacheKey = this.pricingCacheKeyProvider.GetCacheKey(productPriceParameter, this.pricingWarehouse, this.pricingBillToId, Core.Context.SiteContext.Current);

                this.CachePricingServiceResult(cacheKey, productPriceParameter, pricingServiceResult);

                // A result is written to the shared cache if zero pricing caching is on or any of
                // the four unit prices is non-zero. Example: UnitListPrice 0 and UnitRegularPrice
                // 12.50 qualifies; all four at 0 with cacheZeroPricing false is cached locally
                // only.
                if (this.cacheZeroPricing ||
                    pricingServiceResult.UnitListPrice != decimal.Zero ||
                    pricingServiceResult.UnitRegularPrice != decimal.Zero ||
                    pricingServiceResult.UnitListPriceWithVat != decimal.Zero ||
                    pricingServiceResult.UnitRegularPriceWithVat != decimal.Zero)
                {
                    pricingAddSharedCacheParameters.Add(new AddSharedCacheParameter<PricingServiceResult>(SharedCacheRegion.Pricing, cacheKey, pricingServiceResult));
                }

                // Inventory returned alongside prices is also written to the shared inventory
                // region, keyed by product id, the site warehouse id, the language code and the
                // request's configuration.
                if (pricingServiceResult.GetInventoryResult?.Inventories?.Any() == true)
                {
                    inventoryAddSharedCacheParameters.AddRange(pricingServiceResult.GetInventoryResult.Inventories.Select(o => new AddSharedCacheParameter<ProductInventory>(
                        SharedCacheRegion.Inventory,
                        this.inventoryCacheKeyProvider.GetCacheKey(o.Key, warehouseId, this.siteContext?.LanguageDto?.LanguageCode, true, false, productPriceParameter.Configuration),
                        o.Value)));
                }
            }

            // Both shared writes run on the thread pool and their tasks are not awaited, so the
            // method returns without waiting for them and their exceptions do not reach the
            // caller.
            if (pricingAddSharedCacheParameters.Any() && this.pricingCacheDuration > TimeSpan.Zero)
            {
                Task.Run(() => this.sharedCacheManager.AddOrUpdateAsync(pricingAddSharedCacheParameters, this.pricingCacheDuration));
            }

            if (inventoryAddSharedCacheParameters.Any() && this.inventoryCacheDuration > TimeSpan.Zero)
            {
                Task.Run(() => this.sharedCacheManager.AddOrUpdateAsync(inventoryAddSharedCacheParameters, this.inventoryCacheDuration));
            }

            return pricingResults;
        }

        /// <summary>
        /// Creates one service parameter per request with a Guid product id; requests whose id does
        /// not parse get no entry and so stay unpriced. When any parameter has no Product, those
        /// ids are loaded from the Product repository with their units of measure in one query. Ids
        /// with no matching row keep a null Product.
        /// </summary>
        private Dictionary<ProductPriceParameter, PricingServiceParameter> GetPricingServiceParameters(IEnumerable<ProductPriceParameter> productPriceParameters)
        {
            var pricingServiceParameters = new Dictionary<ProductPriceParameter, PricingServiceParameter>();
            foreach (ProductPriceParameter productPriceParameter in productPriceParameters)
            {
                Guid productGuid;
                if (Guid.TryParse(productPriceParameter.ProductId, out productGuid))
                {
                    PricingServiceParameter pricingServiceParameter = this.GetPricingServiceParameter(
                        productGuid,
                        productPriceParameter.QtyOrdered,
                        productPriceParameter.UnitOfMeasure,
                        productPriceParameter.Properties);

                    pricingServiceParameters[productPriceParameter] = pricingServiceParameter;
                }
            }

            // The database is queried only when at least one parameter still lacks its Product.
            if (pricingServiceParameters.Values.All(o => o.Product != null))
            {
                return pricingServiceParameters;
            }

            var configuredProductIds = pricingServiceParameters.Values
                .Where(o => o.Product == null)
                .Select(o => o.ProductId)
                .ToList();

            var productDictionary = this.unitOfWorkFactory.GetUnitOfWork()
                .GetRepository<Product>()
                .GetTable()
                .Include(o => o.ProductUnitOfMeasures)
                .WhereContains(o => o.Id, configuredProductIds)
                .ToDictionary(o => o.Id, o => o);


            foreach (PricingServiceParameter pricingServiceParameter in pricingServiceParameters.Values.Where(o => productDictionary.ContainsKey(o.ProductId)))
            {
                pricingServiceParameter.Product = productDictionary[pricingServiceParameter.ProductId];
            }

            return pricingServiceParameters;
        }

        /// <summary>
        /// Loads the requested products that are configured or have a fixed configuration, together
        /// with their kit sections and options, and stores them for
        /// UpdatePricesForConfiguredProducts. For each such product, every chosen option row that
        /// uses a product price becomes an extra service parameter for that option's product. The
        /// option inherits the parent's quantity, unit of measure and properties, so its extended
        /// price later already covers the ordered quantity.
        /// </summary>
        private void AddPricingServiceParametersForConfiguredProducts(List<ProductPriceParameter> productPriceParameters, Dictionary<ProductPriceParameter, PricingServiceParameter> pricingServiceParameters)
        {
            var productIds = productPriceParameters.Select(o => o.ProductId.ToGuidOrNull()).Where(o => o.HasValue).ToList();
            // The assignment replaces the dictionary from any earlier pass, so products from a
            // previous batch are not reused.
            this.configuredProductDictionary = this.unitOfWorkFactory.GetUnitOfWork()
                .GetRepository<Product>()
                .GetTable()
                .Include(o => o.ProductKitSections)
                .ThenInclude(o => o.ProductKitSectionOptions)
                .WhereContains(o => o.Id, productIds)
                .Where(o => o.IsConfigured || o.IsFixedConfiguration)
                .ToDictionary(o => o.Id, o => o);

            foreach (ProductPriceParameter productPriceParameter in productPriceParameters.Where(o => o.ProductId.IsGuid()))
            {
                Guid productId = productPriceParameter.ProductId.ToGuid();
                Product product;
                if (!this.configuredProductDictionary.TryGetValue(productId, out product) || product == null)
                {
                    continue;
                }

                DataSet configDataSet = this.productUtilities.GetConfigDataSet(product);
                if (configDataSet == null || !configDataSet.Tables.Contains("SectionOption"))
                {
                    continue;
                }

                // When the request carries a configuration, each option row's Selected flag is
                // overwritten by whether its SectionOptionId is in that configuration; without
                // one, the data set's own flags stand.
                if (productPriceParameter.Configuration != null)
                {
                    foreach (DataRow sectionOption in configDataSet.Tables["SectionOption"].Rows)
                    {
                        sectionOption["Selected"] = productPriceParameter.Configuration.Contains((Guid)sectionOption["SectionOptionId"]);
                    }
                }

                foreach (DataRow sectionOption in configDataSet.Tables["SectionOption"].Rows)
                {
                    // Fixed-configuration products price every option row; otherwise only rows
                    // marked selected count, and a DBNull Selected counts as not selected.
                    if (!product.IsFixedConfiguration &&
                        (sectionOption["Selected"] == DBNull.Value ||
                         !Convert.ToBoolean(sectionOption["Selected"])))
                    {
                        continue;
                    }

                    // Only rows that use a product price and carry a Guid ProductId need a service
                    // call; rows with a plain Price are handled later from the data set.
                    if (sectionOption["UseProductPrice"] == DBNull.Value ||
                        !Convert.ToBoolean(sectionOption["UseProductPrice"]) ||
                        !(sectionOption["ProductId"] is Guid))
                    {
                        continue;
                    }

                    // The key is a new request holding only ProductId;
                    // UpdatePricesForConfiguredProducts finds it again by matching that id text
                    // without regard to case.
                    var pricingServiceParameter = new ProductPriceParameter { ProductId = sectionOption["ProductId"].ToString() };
                    PricingServiceParameter pricingServiceResult = this.GetPricingServiceParameter((Guid)sectionOption["ProductId"], productPriceParameter.QtyOrdered, productPriceParameter.UnitOfMeasure, productPriceParameter.Properties);
                    pricingServiceParameters[pricingServiceParameter] = pricingServiceResult;
                }
            }
        }

        /// <summary>
        /// Runs every page of parameters through the external service on a long-running task and
        /// merges the page results. MonitorExternalPricingService cancels the token when the
        /// timeout passes; Wait(token) then throws OperationCanceledException and no results are
        /// returned. A service exception is logged, rethrown, and reaches the caller wrapped in an
        /// AggregateException from Wait.
        /// </summary>
        private IDictionary<PricingServiceParameter, PricingServiceResult> GetExternalPricingServiceResults(Dictionary<ProductPriceParameter, PricingServiceParameter> pricingServiceParameters)
        {
            IDictionary<PricingServiceParameter, PricingServiceResult> externalPricingServiceResults = new Dictionary<PricingServiceParameter, PricingServiceResult>();

            using (var cancellationTokenSource = new CancellationTokenSource())
            {
                CancellationToken token = cancellationTokenSource.Token;

                Task externalPricingServiceTask = Task.Factory.StartNew(() =>
                {
                    try
                    {
                        // The website id is set on the worker before the pricing service and
                        // RealTimePricingSettings are resolved there, so they are read for the
                        // current site.
                        DependencyLocator.Current.GetInstance<ISystemSettingProvider>().SetCurrentWebsiteId(this.siteContext?.WebsiteDto?.Id);

                        var pricingService = externalPricingServiceFactory.GetExternalPricingService(SettingsGroupProvider.Current.Get<RealTimePricingSettings>().ExternalService);
                        foreach (var pricingServiceParameterPage in this.GetPricingServiceParameterPages(pricingServiceParameters))
                        {
                            // Only the PricingServiceParameter values of a page are sent; results
                            // come back keyed by those same parameter objects.
                            var pricingServiceResults = pricingService.GetPrice(pricingServiceParameterPage.Values);

                            // Extended prices, display strings and VAT prices are filled in before
                            // merging, so UpdatePricesForConfiguredProducts can rely on extended
                            // prices for child options.
                            this.AddNecessaryPricingData(pricingServiceResults);

                            // Union drops key/value pairs that are exactly equal, but ToDictionary
                            // throws if two pages return the same parameter with different
                            // results.
                            externalPricingServiceResults = externalPricingServiceResults
                                .Union(pricingServiceResults)
                                .ToDictionary(o => o.Key, o => o.Value);
                        }
                    }
                    catch (Exception exception)
                    {
                        LogHelper.For(this).Error(exception.Message, exception);
                        throw;
                    }
                    finally
                    {
                        // FallBackCache is cleared whether the pass succeeds or fails.
                        FallBackCache.Clear();
                    }
                }, token, TaskCreationOptions.LongRunning, TaskScheduler.Default);

                this.MonitorExternalPricingService(externalPricingServiceTask, cancellationTokenSource);

                externalPricingServiceTask.Wait(token);
            }

            return externalPricingServiceResults;
        }

        /// <summary>
        /// Splits the parameters into consecutive pages in dictionary enumeration order. Example: 7
        /// parameters with a page size of 3 give pages of 3, 3 and 1. The page size must be
        /// positive; zero or less would never advance i.
        /// </summary>
        private List<Dictionary<ProductPriceParameter, PricingServiceParameter>> GetPricingServiceParameterPages(Dictionary<ProductPriceParameter, PricingServiceParameter> pricingServiceParameters)
        {
            var pricingServiceParameterPages = new List<Dictionary<ProductPriceParameter, PricingServiceParameter>>();

            var pageSize = this.batchSizeOverride > 0 ? this.batchSizeOverride : this.realTimePricingSettings.BatchSize;

            for (var i = 0; i < pricingServiceParameters.Count; i += pageSize)
            {
                pricingServiceParameterPages.Add(
                    pricingServiceParameters.Skip(i)
                        .Take(Math.Min(pageSize, pricingServiceParameters.Count - i))
                        .ToDictionary(o => o.Key, o => o.Value));
            }

            return pricingServiceParameterPages;
        }

        /// <summary>
        /// Fills in extended prices the service left at zero as unit price times quantity, formats
        /// them in the site currency, and adds VAT prices. Example: UnitListPrice 2.50, QtyOrdered
        /// 4 and ExtendedUnitListPrice 0 give 10.00; a non-zero extended value from the service is
        /// kept.
        /// </summary>
        private void AddNecessaryPricingData(IDictionary<PricingServiceParameter, PricingServiceResult> externalPricingServiceResults)
        {
            ICurrencyFormatProvider currencyFormatProvider = DependencyLocator.Current.GetInstance<ICurrencyFormatProvider>();
            ICurrency currency = this.siteContext?.CurrencyDto;

            foreach (KeyValuePair<PricingServiceParameter, PricingServiceResult> externalPricingServiceResult in externalPricingServiceResults)
            {
                PricingServiceParameter pricingServiceParameter = externalPricingServiceResult.Key;
                PricingServiceResult pricingServiceResult = externalPricingServiceResult.Value;
                pricingServiceResult.ExtendedUnitListPrice = pricingServiceResult.ExtendedUnitListPrice == decimal.Zero ? pricingServiceResult.UnitListPrice * pricingServiceParameter.QtyOrdered : pricingServiceResult.ExtendedUnitListPrice;
                pricingServiceResult.ExtendedUnitListPriceDisplay = currencyFormatProvider.GetString(pricingServiceResult.ExtendedUnitListPrice, currency);
                pricingServiceResult.ExtendedUnitRegularPrice = pricingServiceResult.ExtendedUnitRegularPrice == decimal.Zero ? pricingServiceResult.UnitRegularPrice * pricingServiceParameter.QtyOrdered : pricingServiceResult.ExtendedUnitRegularPrice;
                pricingServiceResult.ExtendedUnitRegularPriceDisplay = currencyFormatProvider.GetString(pricingServiceResult.ExtendedUnitRegularPrice, currency);

                this.productUtilities.AddVatPrices(pricingServiceParameter, pricingServiceResult, currency);
            }
        }

        /// <summary>
        /// Adds the prices of each configured product's chosen options onto its parent's result,
        /// then rebuilds the display strings and VAT prices. Option rows that use a product price
        /// add the child's unit and extended prices times the row quantity. Other rows add their
        /// own Price: unit price by the row quantity, extended price also by the ordered quantity.
        /// Example: Price 5, row Quantity 2 and QtyOrdered 3 add 10 to each unit price and 30 to
        /// each extended price.
        /// </summary>
        private void UpdatePricesForConfiguredProducts(List<ProductPriceParameter> productPriceParameters, Dictionary<ProductPriceParameter, PricingServiceParameter> pricingServiceParameters, IDictionary<PricingServiceParameter, PricingServiceResult> externalPricingServiceResults)
        {
            ICurrencyFormatProvider currencyFormatProvider = DependencyLocator.Current.GetInstance<ICurrencyFormatProvider>();
            ICurrency currency = this.siteContext?.CurrencyDto;

            foreach (ProductPriceParameter productPriceParameter in productPriceParameters.Where(o => o.ProductId.IsGuid()))
            {
                Guid productId = productPriceParameter.ProductId.ToGuid();
                Product product;
                // Depends on configuredProductDictionary from
                // AddPricingServiceParametersForConfiguredProducts in the same pass.
                if (!this.configuredProductDictionary.TryGetValue(productId, out product) || product == null)
                {
                    continue;
                }

                // The configuration data set is fetched again and the selection re-applied here,
                // because the rows' Selected flags must match the request again for this product.
                DataSet configDataSet = this.productUtilities.GetConfigDataSet(product);
                if (configDataSet == null || !configDataSet.Tables.Contains("SectionOption"))
                {
                    continue;
                }

                // Indexing pricingServiceParameters throws if the request has no parameter; a
                // missing service result just skips the product and leaves its price unchanged.
                PricingServiceResult parentPriceResult = externalPricingServiceResults.FirstOrDefault(o => o.Key == pricingServiceParameters[productPriceParameter]).Value;

                if (parentPriceResult == null)
                {
                    continue;
                }

                if (productPriceParameter.Configuration != null)
                {
                    foreach (DataRow sectionOption in configDataSet.Tables["SectionOption"].Rows)
                    {
                        sectionOption["Selected"] = productPriceParameter.Configuration.Contains((Guid)sectionOption["SectionOptionId"]);
                    }
                }

                foreach (DataRow sectionOption in configDataSet.Tables["SectionOption"].Rows)
                {
                    if (!product.IsFixedConfiguration && (sectionOption["Selected"] == DBNull.Value || !Convert.ToBoolean(sectionOption["Selected"])))
                    {
                        continue;
                    }

                    // A row quantity that is not a decimal, including DBNull, counts as 1.
                    decimal quantity = (sectionOption["Quantity"] as decimal?).GetValueOrDefault(decimal.One);

                    if (sectionOption["UseProductPrice"] != DBNull.Value && Convert.ToBoolean(sectionOption["UseProductPrice"]) && sectionOption["ProductId"] is Guid)
                    {
                        // Takes the first parameter whose ProductId equals the option's product id
                        // without regard to case, which can be a top-level request for the same
                        // product.
                        var pricingServiceParameter = pricingServiceParameters.FirstOrDefault(
                            o => StringExtensions.EqualsIgnoreCase(o.Key.ProductId, sectionOption["ProductId"].ToString())).Value;

                        if (pricingServiceParameter == null)
                        {
                            continue;
                        }

                        PricingServiceResult priceResult = externalPricingServiceResults.FirstOrDefault(o => o.Key == pricingServiceParameter).Value;
                        if (priceResult == null)
                        {
                            continue;
                        }

                        parentPriceResult.UnitRegularPrice += (priceResult.UnitRegularPrice * quantity);
                        parentPriceResult.UnitListPrice += (priceResult.UnitListPrice * quantity);
                        // The child's extended price already covers the ordered quantity, because
                        // the child parameter inherited the parent's QtyOrdered.
                        parentPriceResult.ExtendedUnitRegularPrice += (priceResult.ExtendedUnitRegularPrice * quantity);
                        parentPriceResult.ExtendedUnitListPrice += (priceResult.ExtendedUnitListPrice * quantity);
                    }
                    else
                    {
                        object price = sectionOption["Price"];

                        // Rows with no decimal Price add nothing.
                        if (!(price is decimal))
                        {
                            continue;
                        }

                        var decimalPrice = (decimal)price;

                        parentPriceResult.UnitRegularPrice += (decimalPrice * quantity);
                        parentPriceResult.UnitListPrice += (decimalPrice * quantity);
                        parentPriceResult.ExtendedUnitRegularPrice += (decimalPrice * productPriceParameter.QtyOrdered * quantity);
                        parentPriceResult.ExtendedUnitListPrice += (decimalPrice * productPriceParameter.QtyOrdered * quantity);
                    }
                }


                // Display strings are rebuilt after the additions so they show the summed totals.
                parentPriceResult.UnitRegularPriceDisplay = currencyFormatProvider.GetString(parentPriceResult.UnitRegularPrice, currency);
                parentPriceResult.UnitListPriceDisplay = currencyFormatProvider.GetString(parentPriceResult.UnitListPrice, currency);
                parentPriceResult.ExtendedUnitRegularPriceDisplay = currencyFormatProvider.GetString(parentPriceResult.ExtendedUnitRegularPrice, currency);
                parentPriceResult.ExtendedUnitListPriceDisplay = currencyFormatProvider.GetString(parentPriceResult.ExtendedUnitListPrice, currency);

                // VAT prices are recalculated from the updated totals using the parent's own
                // parameter.
                this.productUtilities.AddVatPrices(pricingServiceParameters[productPriceParameter], parentPriceResult, currency);
            }
        }

        /// <summary>
        /// Stores the result in the local cache when the pricing lifetime is above zero. Any
        /// inventories in the result are stored under keys built from product id, site warehouse
        /// id, language code and the request's configuration. Callers are GetPricesFromCache for
        /// shared hits and GetPricesFromService for fresh service results.
        /// </summary>
        private void CachePricingServiceResult(string cacheKey, ProductPriceParameter productPriceParameter, PricingServiceResult pricingServiceResult)
        {
            if (this.pricingCacheDuration > TimeSpan.Zero)
            {
                this.cacheManager.Add(cacheKey, pricingServiceResult, this.pricingCacheDuration);
            }

            if (pricingServiceResult.GetInventoryResult == null || this.inventoryCacheDuration == TimeSpan.Zero)
            {
                return;
            }

            foreach (KeyValuePair<Guid, ProductInventory> productInventory in pricingServiceResult.GetInventoryResult.Inventories)
            {
                string cacheKeyForInventory = this.inventoryCacheKeyProvider.GetCacheKey(productInventory.Key, this.siteContext?.WarehouseDto?.Id, this.siteContext?.LanguageDto?.LanguageCode, true, false, productPriceParameter.Configuration);

                // The existing inventory entry is removed before the new value is added under the
                // same key.
                this.cacheManager.Remove(cacheKeyForInventory);
                this.cacheManager.Add(cacheKeyForInventory, productInventory.Value, this.inventoryCacheDuration);
            }
        }

        /// <summary>
        /// Builds one service request from the constructor snapshot: bill-to, warehouse, ship-to
        /// and currency code, stamped with the current time. Properties are copied into a new
        /// dictionary so later changes to the parameter do not reach the caller's dictionary; a
        /// null properties argument throws ArgumentNullException.
        /// </summary>
        private PricingServiceParameter GetPricingServiceParameter(Guid productId, decimal qtyOrdered, string unitOfMeasure, Dictionary<string, string> properties)
        {
            PricingServiceParameter pricingServiceParameter = new PricingServiceParameter(productId)
            {
                BillToId = this.pricingBillToId,
                ShipToId = this.siteContext?.ShipTo?.Id,
                Warehouse = this.pricingWarehouse,
                CurrencyCode = this.siteContext?.CurrencyDto?.CurrencyCode,
                QtyOrdered = qtyOrdered,
                UnitOfMeasure = unitOfMeasure,
                PricingDate = DateTimeOffset.Now,
                Properties = new Dictionary<string, string>(properties),
            };

            return pricingServiceParameter;
        }

        // waits on external pricing task, or cancels it after the configured timeout has elapsed
        private void MonitorExternalPricingService(Task externalPricingServiceTask, CancellationTokenSource cancellationTokenSource)
        {
            // Seconds become milliseconds and a negative setting is treated as its absolute value;
            // for example 30 gives 30000. A setting of 0 cancels at once unless the task has
            // already finished.
            int timeoutDuration = Math.Abs(this.realTimePricingSettings.TimeoutSeconds) * 1000;

            // Runs on its own long-running task so that the timer does not occupy the caller,
            // which is blocked in Wait(token).
            Task.Factory.StartNew(() =>
            {
                if (!externalPricingServiceTask.Wait(timeoutDuration, cancellationTokenSource.Token))
                {
                    cancellationTokenSource.Cancel();
                }
            }, TaskCreationOptions.LongRunning);
        }

        #endregion
    }
}
