/*
 * Prices a list of products by consulting a local cache, then a shared cache, then an external
 * pricing service, and writes service results back to both caches. GetPricingResultsForProductList
 * drives the flow: cache lookups fill what they can, and the remaining parameters go through
 * GetPricesFromService. That method builds service parameters, adds extra parameters for the
 * priced options of configured products, calls the external service on a worker task under a
 * timeout, and folds option prices into the parent product's result. Cache keys combine each
 * parameter with the bill-to id and warehouse fixed when the engine is constructed. Inventory data
 * returned with prices is cached alongside them in the inventory region.
 */
namespace Jalnotec.RealTimePricing.Engines
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Jalnotec.Common;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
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
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.ExternalPricingService;
    using Jalnotec.Core.Plugins.Inventory;
    using Jalnotec.Core.Plugins.Pricing;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups.AccountManagement;
    using Jalnotec.Core.SystemSetting.Groups.Shipping;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Extensions;
    using Jalnotec.RealTimeInventory.Plugins;
    using Jalnotec.RealTimePricing.Plugins;
    using Jalnotec.RealTimePricing.SystemSettings;

    /// <summary>
    /// Holds per-instance state: the bill-to id and warehouse chosen at construction, the
    /// configured products found during the current service pass, and a batch size override. The
    /// last two are written by one method and read by later ones in the same call.
    /// </summary>
    public sealed class RealTimePricingEngine : IRealTimePricingEngine, IDependency
    {
        private readonly ICacheManager cacheManager;
        private readonly Guid? pricingBillToId;
        private readonly IExternalPricingServiceFactory externalPricingServiceFactory;
        /// <summary>
        /// Filled by AddPricingServiceParametersForConfiguredProducts and read by
        /// UpdatePricesForConfiguredProducts, so the first must run before the second in each
        /// service pass. It holds only products that are configured or of fixed configuration.
        /// </summary>
        private Dictionary<Guid, Product> configuredProductDictionary;
        private readonly TimeSpan pricingCacheDuration;
        private readonly TimeSpan inventoryCacheDuration;
        private readonly ISharedCacheManager sharedCacheManager;
        private readonly string pricingWarehouse;
        private readonly IProductUtilities productUtilities;
        private readonly RealTimePricingSettings realTimePricingSettings;
        private readonly ISiteContext siteContext;
        private readonly ShippingGeneralSettings shippingGeneralSettings;
        private readonly CustomerDefaultsSettings customerDefaultsSettings;
        private readonly IInventoryCacheKeyProvider inventoryCacheKeyProvider;
        private readonly IPricingCacheKeyProvider pricingCacheKeyProvider;
        private readonly IUnitOfWorkFactory unitOfWorkFactory;
        /// <summary>
        /// Zero means use the BatchSize setting. GetPricingResultsForProductList sets it to 1
        /// before its retry pass and nothing resets it, so later calls on the same instance also
        /// send one parameter per request.
        /// </summary>
        private int batchSizeOverride;

        public RealTimePricingEngine(
          IExternalPricingServiceFactory externalPricingServiceFactory,
          ICacheManager cacheManager,
          RealTimePricingSettings realTimePricingSettings,
          RealTimeInventory.SystemSettings.RealTimeInventorySettings realTimeInventorySettings,
          IUnitOfWorkFactory unitOfWorkFactory,
          IProductUtilities productUtilities,
          ISharedCacheManager sharedCacheManager,
          ShippingGeneralSettings shippingGeneralSettings,
          CustomerDefaultsSettings customerDefaultsSettings,
          IInventoryCacheKeyProvider inventoryCacheKeyProvider,
          IPricingCacheKeyProvider pricingCacheKeyProvider)
        {
            this.externalPricingServiceFactory = externalPricingServiceFactory;
            this.cacheManager = cacheManager;
            this.realTimePricingSettings = realTimePricingSettings;
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.productUtilities = productUtilities;
            this.sharedCacheManager = sharedCacheManager;
            // Both lifetimes come from settings in minutes. A zero value turns off the matching
            // cache writes further down; for example, 0 minutes gives TimeSpan.Zero and
            // CachePricingServiceResult skips cacheManager.Add.
            pricingCacheDuration = TimeSpan.FromMinutes(this.realTimePricingSettings.CacheLifetimeMinutes);
            inventoryCacheDuration = TimeSpan.FromMinutes(realTimeInventorySettings.CacheLifetimeMinutes);
            // The site context is captured here and later handed to the pricing worker thread. It
            // must be set before the two calls below, which read it.
            siteContext = SiteContext.Current;
            this.shippingGeneralSettings = shippingGeneralSettings;
            this.customerDefaultsSettings = customerDefaultsSettings;
            this.inventoryCacheKeyProvider = inventoryCacheKeyProvider;
            this.pricingCacheKeyProvider = pricingCacheKeyProvider;
            // The bill-to id and warehouse are fixed for the engine's lifetime and go into every
            // cache key and service parameter, so a change of site context after construction is
            // not reflected in them.
            pricingBillToId = GetPricingBillToId();
            pricingWarehouse = GetPricingWarehouse();
        }

        /// <summary>
        /// Runs two passes. The first prices every uncached parameter in batches of the configured
        /// size; the second retries whatever still has no result one parameter per request, so
        /// parameters missing from a batched reply are asked for individually. Results from each
        /// service pass are concatenated in front of the results gathered so far.
        /// </summary>
        public IDictionary<ProductPriceParameter, PricingServiceResult> GetPricingResultsForProductList(IDictionary<Guid, ProductPriceParameter> productPriceParameters)
        {
            IDictionary<ProductPriceParameter, PricingServiceResult> cachedPricingServiceResults = GetPricesFromCache(productPriceParameters);
            List<ProductPriceParameter> productPriceParametersWithoutPricingResult = GetProductPriceParametersWithoutPricingResult(productPriceParameters, cachedPricingServiceResults);
            cachedPricingServiceResults = GetPricesFromService(productPriceParametersWithoutPricingResult).Concat(cachedPricingServiceResults).ToDictionary(o => o.Key, o => o.Value);
            batchSizeOverride = 1;
            productPriceParametersWithoutPricingResult = GetProductPriceParametersWithoutPricingResult(productPriceParameters, cachedPricingServiceResults);
            cachedPricingServiceResults = GetPricesFromService(productPriceParametersWithoutPricingResult).Concat(cachedPricingServiceResults).ToDictionary(o => o.Key, o => o.Value);
            return cachedPricingServiceResults;
        }

        /// <summary>
        /// Returns the parameters, in input order, that have no entry in the results, matching with
        /// ProductPriceParameter's == operator. The scan is linear over the results for each
        /// parameter.
        /// </summary>
        private static List<ProductPriceParameter> GetProductPriceParametersWithoutPricingResult(
          IDictionary<Guid, ProductPriceParameter> productPriceParameters,
          IDictionary<ProductPriceParameter, PricingServiceResult> pricingResults)
        {
            return productPriceParameters.Where(o => !pricingResults.Any(p => p.Key == o.Value)).Select(o => o.Value).ToList();
        }

        private Guid? GetPricingBillToId()
        {
            // Uses the current bill-to when one is set, otherwise the guest ERP customer id from
            // the customer defaults settings, which may itself be null.
            return siteContext.BillTo?.Id ?? customerDefaultsSettings.GuestErpCustomerId;
        }

        private string GetPricingWarehouse()
        {
            // The pick-up warehouse is used only when warehouse pickup is enabled and the
            // fulfillment method equals the PickUp enum name; in every other case the site's
            // warehouse is used. A missing name becomes an empty string so the value can go into
            // cache keys and service parameters.
            string warehouseName = !shippingGeneralSettings.EnableWarehousePickup || siteContext.FulfillmentMethod != FulfillmentMethod.PickUp.ToString() ? siteContext.WarehouseDto?.Name : siteContext.PickUpWarehouseDto?.Name;
            return warehouseName ?? string.Empty;
        }

        /// <summary>
        /// Checks the local cache first, then asks the shared cache in one request for all keys
        /// that missed. Shared hits are copied into the local cache, together with their inventory,
        /// through CachePricingServiceResult. Parameters absent from both stay out of the result,
        /// which is how the caller knows to ask the service.
        /// </summary>
        private IDictionary<ProductPriceParameter, PricingServiceResult> GetPricesFromCache(IDictionary<Guid, ProductPriceParameter> productPriceParameters)
        {
            Dictionary<ProductPriceParameter, PricingServiceResult> dictionary = new Dictionary<ProductPriceParameter, PricingServiceResult>();
            // Keyed by cache key so a shared cache reply can be mapped back to its parameter. If
            // two parameters produce the same key, only the last one is kept here.
            Dictionary<string, ProductPriceParameter> uncachedParameters = new Dictionary<string, ProductPriceParameter>();
            foreach (KeyValuePair<Guid, ProductPriceParameter> productPriceParameter in productPriceParameters)
            {
                string cacheKey = pricingCacheKeyProvider.GetCacheKey(productPriceParameter.Value, pricingWarehouse, pricingBillToId, SiteContext.Current);
                PricingServiceResult pricingServiceResult = cacheManager.Get<PricingServiceResult>(cacheKey);
                if (pricingServiceResult != null)
                    dictionary[productPriceParameter.Value] = pricingServiceResult;
                else
                    uncachedParameters[cacheKey] = productPriceParameter.Value;
            }

            // Skips the shared cache round trip when every parameter was found locally, including
            // when the input is empty.
            if (!uncachedParameters.Any())
                return dictionary;
            IEnumerable<SharedCacheParameter> sharedCacheParameters = uncachedParameters.Keys.Select(o => new SharedCacheParameter(SharedCacheRegion.Pricing, o));
            foreach (SharedCacheResult<PricingServiceResult> pricingResult in sharedCacheManager.Get<PricingServiceResult>(sharedCacheParameters).Where(o => o.CachedValue != null))
            {
                ProductPriceParameter productPriceParameter = uncachedParameters[pricingResult.SharedCacheKeyValue];
                CachePricingServiceResult(pricingResult.SharedCacheKeyValue, productPriceParameter, pricingResult.CachedValue);
                dictionary[productPriceParameter] = pricingResult.CachedValue;
            }

            return dictionary;
        }

        /// <summary>
        /// Returns results only for the parameters passed in. Prices fetched for options of
        /// configured products are merged into their parent's result and not returned on their own.
        /// Results are stored locally at once, while the shared cache writes are queued to the
        /// thread pool.
        /// </summary>
        private IDictionary<ProductPriceParameter, PricingServiceResult> GetPricesFromService(List<ProductPriceParameter> productPriceParameters)
        {
            IDictionary<ProductPriceParameter, PricingServiceResult> pricingServiceResults = new Dictionary<ProductPriceParameter, PricingServiceResult>();
            Dictionary<ProductPriceParameter, PricingServiceParameter> pricingServiceParameters = GetPricingServiceParameters(productPriceParameters);
            // Empty when no parameter has a product id that parses as a GUID, in which case
            // neither the service nor the product repositories are touched.
            if (!pricingServiceParameters.Any())
                return pricingServiceResults;
            // The order matters: option parameters must be added before the service call so their
            // prices come back in the same reply. UpdatePricesForConfiguredProducts then needs
            // both the configured products recorded here and the service results.
            AddPricingServiceParametersForConfiguredProducts(productPriceParameters, pricingServiceParameters);
            IDictionary<PricingServiceParameter, PricingServiceResult> externalPricingServiceResults = GetExternalPricingServiceResults(pricingServiceParameters);
            UpdatePricesForConfiguredProducts(productPriceParameters, pricingServiceParameters, externalPricingServiceResults);
            // Inventory keys use the site's warehouse id, not the pricing warehouse name used for
            // price keys.
            Guid? warehouseId = siteContext?.WarehouseDto?.Id;
            List<AddSharedCacheParameter<PricingServiceResult>> pricingAddSharedCacheParameters = new List<AddSharedCacheParameter<PricingServiceResult>>();
            List<AddSharedCacheParameter<ProductInventory>> inventoryAddSharedCacheParameters = new List<AddSharedCacheParameter<ProductInventory>>();
            foreach (ProductPriceParameter productPriceParameter in productPriceParameters)
            {
                if (!pricingServiceParameters.ContainsKey(productPriceParameter))
                    continue;
                // Looks up the reply whose key equals, by ==, the service parameter built for this
                // entry. A parameter the service did not answer is skipped, and the caller's next
                // pass retries it.
                PricingServiceResult pricingServiceResult = externalPricingServiceResults.FirstOrDefault(o => o.Key == pricingServiceParameters[productPriceParameter]).Value;
                if (pricingServiceResult == null)
                    continue;
                // The unit of measure on the result is overwritten with the one that was asked
                // for, so cached and returned results carry the requested unit.
                pricingServiceResult.UnitOfMeasure = productPriceParameter.UnitOfMeasure;
                pricingServiceResults[productPriceParameter] = pricingServiceResult;
                string cacheKey = pricingCacheKeyProvider.GetCacheKey(productPriceParameter, pricingWarehouse, pricingBillToId, SiteContext.Current);
                CachePricingServiceResult(cacheKey, productPriceParameter, pricingServiceResult);
                pricingAddSharedCacheParameters.Add(new AddSharedCacheParameter<PricingServiceResult>(SharedCacheRegion.Pricing, cacheKey, pricingServiceResult));
                // Each inventory entry gets its own key in the inventory region, built from the
                // inventory key, the site warehouse id, the language code and the parameter's
                // configuration.
                if (pricingServiceResult.GetInventoryResult?.Inventories?.Any() == true)
                    inventoryAddSharedCacheParameters.AddRange(pricingServiceResult.GetInventoryResult.Inventories.Select(o => new AddSharedCacheParameter<ProductInventory>(SharedCacheRegion.Inventory, inventoryCacheKeyProvider.GetCacheKey(o.Key, warehouseId, siteContext?.LanguageDto?.LanguageCode, true, false, productPriceParameter.Configuration), o.Value)));
            }

            // Shared cache writes are queued, not awaited: the method returns before they finish.
            // Nothing is queued when the matching lifetime is zero or less.
            if (pricingAddSharedCacheParameters.Any() && pricingCacheDuration > TimeSpan.Zero)
                ThreadPool.QueueUserWorkItem(o => sharedCacheManager.AddOrUpdateAsync(pricingAddSharedCacheParameters, pricingCacheDuration));
            if (inventoryAddSharedCacheParameters.Any() && inventoryCacheDuration > TimeSpan.Zero)
                ThreadPool.QueueUserWorkItem(o => sharedCacheManager.AddOrUpdateAsync(inventoryAddSharedCacheParameters, inventoryCacheDuration));
            return pricingServiceResults;
        }

        /// <summary>
        /// Builds one service parameter per entry whose product id parses as a GUID; other entries
        /// are dropped and so never get a price. Products not yet attached are then loaded in one
        /// query with their units of measure, read without change tracking.
        /// </summary>
        private Dictionary<ProductPriceParameter, PricingServiceParameter> GetPricingServiceParameters(IEnumerable<ProductPriceParameter> productPriceParameters)
        {
            Dictionary<ProductPriceParameter, PricingServiceParameter> dictionary = new Dictionary<ProductPriceParameter, PricingServiceParameter>();
            foreach (ProductPriceParameter productPriceParameter in productPriceParameters)
            {
                Guid productId;
                if (Guid.TryParse(productPriceParameter.ProductId, out productId))
                {
                    PricingServiceParameter pricingServiceParameter = GetPricingServiceParameter(productId, productPriceParameter.QtyOrdered, productPriceParameter.UnitOfMeasure, productPriceParameter.Properties);
                    dictionary[productPriceParameter] = pricingServiceParameter;
                }
            }

            // All() is true on an empty dictionary, so no query runs when there is nothing to
            // price or when every product is already attached.
            if (dictionary.Values.All(o => o.Product != null))
                return dictionary;
            List<PricingServiceParameter> list = dictionary.Values.Where(o => o.Product == null).ToList();
            List<Guid> ids = list.Select(o => o.ProductId).ToList();
            Dictionary<Guid, Product> productDictionary = unitOfWorkFactory.GetUnitOfWork().GetRepository<Product>().GetTableAsNoTracking().Include(o => o.ProductUnitOfMeasures).WhereContains(o => o.Id, ids).ToDictionary(o => o.Id, o => o);
            // Ids with no matching product row leave Product null on their parameter.
            foreach (PricingServiceParameter pricingServiceParameter in list.Where(o => productDictionary.ContainsKey(o.ProductId)))
                pricingServiceParameter.Product = productDictionary[pricingServiceParameter.ProductId];
            return dictionary;
        }

        /// <summary>
        /// For each requested product that is configured or of fixed configuration, adds a service
        /// parameter for every chosen option that takes its price from another product, so that
        /// product's price comes back in the same service call. The option parameters use the
        /// parent's quantity, unit of measure and properties, and their ProductPriceParameter keys
        /// carry only the product id.
        /// </summary>
        private void AddPricingServiceParametersForConfiguredProducts(
          List<ProductPriceParameter> productPriceParameters,
          Dictionary<ProductPriceParameter, PricingServiceParameter> pricingServiceParameters)
        {
            List<Guid?> list = productPriceParameters.Select(o => o.ProductId.ToGuidOrNull()).Where(o => o.HasValue).ToList();
            // Replaces the field on each call. Products that are neither configured nor of fixed
            // configuration are left out, so later lookups for them simply miss.
            configuredProductDictionary = unitOfWorkFactory.GetUnitOfWork().GetRepository<Product>().GetTableAsNoTracking().Include(o => o.ProductKitSections).ThenInclude(o => o.ProductKitSectionOptions).WhereContains(o => (Guid?)o.Id, list).Where(o => o.IsConfigured || o.IsFixedConfiguration).ToDictionary(o => o.Id, o => o);
            foreach (ProductPriceParameter productPriceParameter in productPriceParameters.Where(o => o.ProductId.IsGuid()))
            {
                Guid productId = productPriceParameter.ProductId.ToGuid();
                Product configuredProduct;
                if (configuredProductDictionary.TryGetValue(productId, out configuredProduct) && configuredProduct != null)
                {
                    DataSet configDataSet = productUtilities.GetConfigDataSet(configuredProduct);
                    if (configDataSet != null && configDataSet.Tables.Contains("SectionOption"))
                    {
                        // When the request carries a configuration, the Selected column is
                        // rewritten from it: an option counts as selected only if its
                        // SectionOptionId is in the configuration. Without a configuration, the
                        // data set's own Selected values stand.
                        if (productPriceParameter.Configuration != null)
                        {
                            foreach (DataRow row in configDataSet.Tables["SectionOption"].Rows)
                                row["Selected"] = productPriceParameter.Configuration.Contains((Guid)row["SectionOptionId"]);
                        }

                        foreach (DataRow dataRow in configDataSet.Tables["SectionOption"].Rows)
                        {
                            // Fixed-configuration products include every option; otherwise only
                            // rows whose Selected value is set and true are included.
                            if (configuredProduct.IsFixedConfiguration || dataRow["Selected"] != DBNull.Value && Convert.ToBoolean(dataRow["Selected"]))
                            {
                                // Only options that use a product's price and have a GUID
                                // ProductId need a service price. Other options are priced later
                                // from the row's Price column.
                                if (dataRow["UseProductPrice"] != DBNull.Value && Convert.ToBoolean(dataRow["UseProductPrice"]) && dataRow["ProductId"] is Guid)
                                {
                                    ProductPriceParameter optionPriceParameter = new ProductPriceParameter()
                                    {
                                        ProductId = dataRow["ProductId"].ToString()
                                    };
                                    PricingServiceParameter pricingServiceParameter = GetPricingServiceParameter((Guid)dataRow["ProductId"], productPriceParameter.QtyOrdered, productPriceParameter.UnitOfMeasure, productPriceParameter.Properties);
                                    pricingServiceParameters[optionPriceParameter] = pricingServiceParameter;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the external service on a separate long-running task and blocks the caller until it
        /// finishes or the timeout monitor cancels the token. Results from each page are merged
        /// into one dictionary.
        /// </summary>
        private IDictionary<PricingServiceParameter, PricingServiceResult> GetExternalPricingServiceResults(Dictionary<ProductPriceParameter, PricingServiceParameter> pricingServiceParameters)
        {
            IDictionary<PricingServiceParameter, PricingServiceResult> externalPricingServiceResults = new Dictionary<PricingServiceParameter, PricingServiceResult>();
            using (CancellationTokenSource cancellationTokenSource = new CancellationTokenSource())
            {
                CancellationToken cancellationToken = cancellationTokenSource.Token;
                Task externalPricingServiceTask = Task.Factory.StartNew(() =>
                {
                    try
                    {
                        // The worker thread gets the caller's site context and website id, so the
                        // service and settings lookups see the same site as the request.
                        SiteContext.SetSiteContext(siteContext);
                        DependencyLocator.Current.GetInstance<ISystemSettingProvider>().SetCurrentWebsiteId(siteContext?.WebsiteDto?.Id);
                        // The external service implementation is chosen from the ExternalService
                        // setting read on the worker thread.
                        IExternalPricingService externalPricingService = externalPricingServiceFactory.GetExternalPricingService(SettingsGroupProvider.Current.Get<RealTimePricingSettings>().ExternalService);
                        foreach (Dictionary<ProductPriceParameter, PricingServiceParameter> dictionary in GetPricingServiceParameterPages(pricingServiceParameters))
                        {
                            IDictionary<PricingServiceParameter, PricingServiceResult> price = externalPricingService.GetPrice(dictionary.Values);
                            AddNecessaryPricingData(price);
                            // Each page's results are merged into a new dictionary that replaces
                            // the captured variable, which the method returns after the wait.
                            externalPricingServiceResults = externalPricingServiceResults.Union(price).ToDictionary(o => o.Key, o => o.Value);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures are logged and rethrown, so the Wait below surfaces them to the
                        // caller wrapped in an AggregateException.
                        LogHelper.For(this).Error(ex.Message, ex);
                        throw;
                    }
                    finally
                    {
                        // FallBackCache is cleared whether the call succeeds or fails.
                        FallBackCache.Clear();
                    }
                }, cancellationToken, TaskCreationOptions.LongRunning, TaskScheduler.Default);
                MonitorExternalPricingService(externalPricingServiceTask, cancellationTokenSource);
                // If the monitor cancels first, Wait throws OperationCanceledException and the
                // caller gets no prices from this pass. The token given to StartNew only stops a
                // task that has not started, and the worker body never checks it, so a running
                // worker carries on.
                externalPricingServiceTask.Wait(cancellationToken);
            }
            return externalPricingServiceResults;
        }

        /// <summary>
        /// Splits the parameters into pages of the batch size in enumeration order; with 7
        /// parameters and a batch size of 3, the pages hold 3, 3 and 1. The loop advances by
        /// batchSize, so it needs a positive value.
        /// </summary>
        private List<Dictionary<ProductPriceParameter, PricingServiceParameter>> GetPricingServiceParameterPages(Dictionary<ProductPriceParameter, PricingServiceParameter> pricingServiceParameters)
        {
            List<Dictionary<ProductPriceParameter, PricingServiceParameter>> pages = new List<Dictionary<ProductPriceParameter, PricingServiceParameter>>();
            int batchSize = batchSizeOverride > 0 ? batchSizeOverride : realTimePricingSettings.BatchSize;
            for (int index = 0; index < pricingServiceParameters.Count; index += batchSize)
                pages.Add(pricingServiceParameters.Skip(index).Take(Math.Min(batchSize, pricingServiceParameters.Count - index)).ToDictionary(o => o.Key, o => o.Value));
            return pages;
        }

        /// <summary>
        /// For each reply, fills the extended list and regular prices from unit price times
        /// quantity when the service left them at zero. For example, a unit list price of 2.50 for
        /// 4 units gives 10.00, while a nonzero extended price from the service is kept. Display
        /// strings are then formatted in the site currency and VAT prices are added.
        /// </summary>
        private void AddNecessaryPricingData(
          IDictionary<PricingServiceParameter, PricingServiceResult> externalPricingServiceResults)
        {
            ICurrencyFormatProvider instance = DependencyLocator.Current.GetInstance<ICurrencyFormatProvider>();
            CurrencyDto currency = siteContext?.CurrencyDto;
            foreach (KeyValuePair<PricingServiceParameter, PricingServiceResult> externalPricingServiceResult in externalPricingServiceResults)
            {
                PricingServiceParameter key = externalPricingServiceResult.Key;
                PricingServiceResult serviceResult = externalPricingServiceResult.Value;
                serviceResult.ExtendedUnitListPrice = serviceResult.ExtendedUnitListPrice == Decimal.Zero ? serviceResult.UnitListPrice * key.QtyOrdered : serviceResult.ExtendedUnitListPrice;
                serviceResult.ExtendedUnitListPriceDisplay = instance.GetString(serviceResult.ExtendedUnitListPrice, currency);
                serviceResult.ExtendedUnitRegularPrice = serviceResult.ExtendedUnitRegularPrice == Decimal.Zero ? serviceResult.UnitRegularPrice * key.QtyOrdered : serviceResult.ExtendedUnitRegularPrice;
                serviceResult.ExtendedUnitRegularPriceDisplay = instance.GetString(serviceResult.ExtendedUnitRegularPrice, currency);
                productUtilities.AddVatPrices(key, serviceResult, currency, null);
            }
        }

        /// <summary>
        /// Adds the prices of a configured product's chosen options into the parent's result, then
        /// reformats the display strings and recomputes VAT. It runs after AddNecessaryPricingData,
        /// so the parent's extended prices are already filled when options are added to them.
        /// </summary>
        private void UpdatePricesForConfiguredProducts(
          List<ProductPriceParameter> productPriceParameters,
          Dictionary<ProductPriceParameter, PricingServiceParameter> pricingServiceParameters,
          IDictionary<PricingServiceParameter, PricingServiceResult> externalPricingServiceResults)
        {
            ICurrencyFormatProvider currencyFormatProvider = DependencyLocator.Current.GetInstance<ICurrencyFormatProvider>();
            CurrencyDto curr = siteContext?.CurrencyDto;
            foreach (ProductPriceParameter productPriceParameter in productPriceParameters.Where(o => o.ProductId.IsGuid()))
            {
                Guid productId = productPriceParameter.ProductId.ToGuid();
                Product configuredProduct;
                if (configuredProductDictionary.TryGetValue(productId, out configuredProduct) && configuredProduct != null)
                {
                    DataSet configDataSet = productUtilities.GetConfigDataSet(configuredProduct);
                    if (configDataSet != null && configDataSet.Tables.Contains("SectionOption"))
                    {
                        // Indexing pricingServiceParameters with the request requires that the
                        // parameter was given a service parameter in GetPricingServiceParameters.
                        // A parent with no reply is left as it is.
                        PricingServiceResult serviceResult = externalPricingServiceResults.FirstOrDefault(o => o.Key == pricingServiceParameters[productPriceParameter]).Value;
                        if (serviceResult != null)
                        {
                            if (productPriceParameter.Configuration != null)
                            {
                                foreach (DataRow row in configDataSet.Tables["SectionOption"].Rows)
                                    row["Selected"] = productPriceParameter.Configuration.Contains((Guid)row["SectionOptionId"]);
                            }

                            foreach (DataRow sectionOption in configDataSet.Tables["SectionOption"].Rows)
                            {
                                if (configuredProduct.IsFixedConfiguration || sectionOption["Selected"] != DBNull.Value && Convert.ToBoolean(sectionOption["Selected"]))
                                {
                                    // Option quantity is the row's Quantity when it holds a
                                    // decimal, and 1 otherwise.
                                    Decimal optionQuantity = (sectionOption["Quantity"] is Decimal ? (Decimal?)sectionOption["Quantity"] : new Decimal?()).GetValueOrDefault(Decimal.One);
                                    if (sectionOption["UseProductPrice"] != DBNull.Value && Convert.ToBoolean(sectionOption["UseProductPrice"]) && sectionOption["ProductId"] is Guid)
                                    {
                                        // Finds the option's price parameter by product id,
                                        // ignoring case, and by the ordered quantity. The first
                                        // match wins when several options share a product.
                                        PricingServiceParameter psp = pricingServiceParameters.FirstOrDefault(o => o.Key.ProductId.EqualsIgnoreCase(sectionOption["ProductId"].ToString()) && o.Value.QtyOrdered == productPriceParameter.QtyOrdered).Value;
                                        if (psp != null)
                                        {
                                            PricingServiceResult pricingServiceResult = externalPricingServiceResults.FirstOrDefault(o => o.Key == psp).Value;
                                            if (pricingServiceResult != null)
                                            {
                                                // The option's service prices were fetched at the
                                                // parent's ordered quantity, so its extended prices
                                                // already include that quantity and are multiplied
                                                // only by the option quantity.
                                                serviceResult.UnitRegularPrice += pricingServiceResult.UnitRegularPrice * optionQuantity;
                                                serviceResult.UnitListPrice += pricingServiceResult.UnitListPrice * optionQuantity;
                                                serviceResult.ExtendedUnitRegularPrice += pricingServiceResult.ExtendedUnitRegularPrice * optionQuantity;
                                                serviceResult.ExtendedUnitListPrice += pricingServiceResult.ExtendedUnitListPrice * optionQuantity;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A fixed row price adds price times option quantity to
                                        // the unit prices, and that amount times the ordered
                                        // quantity to the extended prices. For example, a 5.00
                                        // option with quantity 2 on 3 ordered units adds 10.00 per
                                        // unit and 30.00 extended. A Price that is not a decimal
                                        // adds nothing.
                                        object price = sectionOption["Price"];
                                        if (price is Decimal)
                                        {
                                            Decimal optionPrice = (Decimal)price;
                                            serviceResult.UnitRegularPrice += optionPrice * optionQuantity;
                                            serviceResult.UnitListPrice += optionPrice * optionQuantity;
                                            serviceResult.ExtendedUnitRegularPrice += optionPrice * productPriceParameter.QtyOrdered * optionQuantity;
                                            serviceResult.ExtendedUnitListPrice += optionPrice * productPriceParameter.QtyOrdered * optionQuantity;
                                        }
                                    }
                                }
                            }

                            // Display strings and VAT are recomputed because the amounts changed
                            // above.
                            serviceResult.UnitRegularPriceDisplay = currencyFormatProvider.GetString(serviceResult.UnitRegularPrice, curr);
                            serviceResult.UnitListPriceDisplay = currencyFormatProvider.GetString(serviceResult.UnitListPrice, curr);
                            serviceResult.ExtendedUnitRegularPriceDisplay = currencyFormatProvider.GetString(serviceResult.ExtendedUnitRegularPrice, curr);
                            serviceResult.ExtendedUnitListPriceDisplay = currencyFormatProvider.GetString(serviceResult.ExtendedUnitListPrice, curr);
                            productUtilities.AddVatPrices(pricingServiceParameters[productPriceParameter], serviceResult, curr, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores a price result in the local cache, along with each inventory entry it carries. A
        /// zero price lifetime skips the price entry, and a zero inventory lifetime or a missing
        /// inventory result skips the inventory entries.
        /// </summary>
        private void CachePricingServiceResult(
          string cacheKey,
          ProductPriceParameter productPriceParameter,
          PricingServiceResult pricingServiceResult)
        {
            if (pricingCacheDuration > TimeSpan.Zero)
                cacheManager.Add(cacheKey, pricingServiceResult, pricingCacheDuration);
            if (pricingServiceResult.GetInventoryResult == null || inventoryCacheDuration == TimeSpan.Zero)
                return;
            foreach (KeyValuePair<Guid, ProductInventory> keyValuePair in pricingServiceResult.GetInventoryResult.Inventories)
            {
                KeyValuePair<Guid, ProductInventory> inventoryInfo = keyValuePair;
                // The key is built from the same arguments as the shared inventory key in
                // GetPricesFromService, so both caches index the same entry.
                string compositeKey = inventoryCacheKeyProvider.GetCacheKey(inventoryInfo.Key, siteContext?.WarehouseDto?.Id, siteContext?.LanguageDto?.LanguageCode, true, false, productPriceParameter.Configuration);
                // Any entry under the key is removed before the new one is added.
                cacheManager.Remove(compositeKey);
                cacheManager.Add(compositeKey, inventoryInfo.Value, inventoryCacheDuration);
            }
        }

        /// <summary>
        /// Builds a service parameter from the engine's fixed bill-to id and warehouse plus the
        /// current ship-to and currency; the pricing date is the local time at the moment of the
        /// call. The properties are copied into a new dictionary, so the source must not be null,
        /// and later changes to either side do not affect the other.
        /// </summary>
        private PricingServiceParameter GetPricingServiceParameter(
          Guid productId,
          Decimal qtyOrdered,
          string unitOfMeasure,
          Dictionary<string, string> properties)
        {
            return new PricingServiceParameter(productId)
            {
                BillToId = pricingBillToId,
                ShipToId = siteContext?.ShipTo?.Id,
                Warehouse = pricingWarehouse,
                CurrencyCode = siteContext?.CurrencyDto?.CurrencyCode,
                QtyOrdered = qtyOrdered,
                UnitOfMeasure = unitOfMeasure,
                PricingDate = new DateTimeOffset(DateTime.Now),
                Properties = new Dictionary<string, string>(properties)
            };
        }

        private void MonitorExternalPricingService(Task externalPricingServiceTask, CancellationTokenSource cancellationTokenSource)
        {
            // The timeout setting is taken as an absolute number of seconds, so -30 and 30 both
            // give 30000 milliseconds. A zero timeout cancels at once unless the task has already
            // finished.
            int timeoutDuration = Math.Abs(realTimePricingSettings.TimeoutSeconds) * 1000;
            // The monitor runs on its own task and is not awaited. It returns quietly when the
            // pricing task completes in time, and otherwise cancels the token the caller is
            // waiting on.
            Task.Factory.StartNew(() =>
            {
                if (externalPricingServiceTask.Wait(timeoutDuration, cancellationTokenSource.Token))
                    return;
                cancellationTokenSource.Cancel();
            }, TaskCreationOptions.LongRunning);
        }
    }
}
