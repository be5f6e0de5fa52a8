/*
 * Looks up product inventory in three tiers: a local cache, then a shared cache, then an external
 * inventory service that runs on a background task with a timeout. Results from each tier are
 * written back to the tiers above it. GetInventoryResult calls the service twice. The first pass
 * uses the configured batch size. The second pass sets the batchSizeOverride field to 1 and asks
 * for each still-missing product in its own call, which GetGetInventoryParameterPages then reads.
 * Cart inventory skips the caches and goes straight to the external service under the same timeout
 * monitor.
 */
namespace Jalnotec.RealTimeInventory.Engines
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Threading;
  using System.Threading.Tasks;
  using Jalnotec.Catalog.Services.Dtos;
  using Jalnotec.Common.Dependencies;
  using Jalnotec.Common.Extensions;
  using Jalnotec.Common.Logging;
  using Jalnotec.Core.Context;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Interfaces.EnumTypes;
  using Jalnotec.Core.Plugins.ExternalInventoryService;
  using Jalnotec.Core.Plugins.Inventory;
  using Jalnotec.Core.Plugins.Utilities;
  using Jalnotec.Core.Services;
  using Jalnotec.Core.Services.Handlers;
  using Jalnotec.Core.Services.Results;
  using Jalnotec.Core.SystemSetting;
  using Jalnotec.Core.SystemSetting.Groups.Shipping;
  using Jalnotec.Data.Entities;
  using Jalnotec.Data.Entities.Dtos;
  using Jalnotec.Data.Extensions;
  using Jalnotec.RealTimeInventory.Plugins;
  using Jalnotec.RealTimeInventory.SystemSettings;

  /// <summary>
  /// Provides methods for retrieving the available inventory of products.
  /// </summary>
  public sealed class RealTimeInventoryEngine : IRealTimeInventoryEngine, IDependency
  {
    private readonly IExternalInventoryServiceFactory externalInventoryServiceFactory;
    private readonly Core.Interfaces.Plugins.Caching.ICacheManager cacheManager;
    private readonly RealTimeInventorySettings realTimeInventorySettings;
    private readonly IUnitOfWorkFactory unitOfWorkFactory;
    private readonly ShippingGeneralSettings shippingGeneralSettings;
    private readonly Core.Interfaces.Plugins.Caching.SharedCacheManager.ISharedCacheManager sharedCacheManager;
    private readonly IInventoryCacheKeyProvider inventoryCacheKeyProvider;
    /// <summary>
    /// Lifetime for both local and shared cache entries; a zero or negative value turns off all
    /// cache writes in CacheInventoryServiceResult and GetInventoriesFromService.
    /// </summary>
    private readonly TimeSpan inventoryCacheDuration;
    /// <summary>
    /// Captured at construction, so background tasks use this context rather than reading
    /// SiteContext.Current on their worker threads.
    /// </summary>
    private readonly ISiteContext siteContext;
    /// <summary>
    /// Zero means the configured BatchSize is used; any positive value replaces it when pages are
    /// built.
    /// </summary>
    private int batchSizeOverride;

    public RealTimeInventoryEngine(
      IExternalInventoryServiceFactory externalInventoryServiceFactory,
      Core.Interfaces.Plugins.Caching.ICacheManager cacheManager,
      RealTimeInventorySettings realTimeInventorySettings,
      IUnitOfWorkFactory unitOfWorkFactory,
      ShippingGeneralSettings shippingGeneralSettings,
      Core.Interfaces.Plugins.Caching.SharedCacheManager.ISharedCacheManager sharedCacheManager,
      IInventoryCacheKeyProvider inventoryCacheKeyProvider)
    {
      this.externalInventoryServiceFactory = externalInventoryServiceFactory;
      this.cacheManager = cacheManager;
      this.realTimeInventorySettings = realTimeInventorySettings;
      this.unitOfWorkFactory = unitOfWorkFactory;
      this.shippingGeneralSettings = shippingGeneralSettings;
      this.sharedCacheManager = sharedCacheManager;
      this.inventoryCacheKeyProvider = inventoryCacheKeyProvider;
      // For example, CacheLifetimeMinutes of 5 gives a five-minute lifetime for every entry this
      // engine adds.
      this.inventoryCacheDuration = TimeSpan.FromMinutes(this.realTimeInventorySettings.CacheLifetimeMinutes);
      this.siteContext = SiteContext.Current;
    }

    /// <summary>
    /// Gets the inventory for a list of products.
    /// </summary>
    public GetInventoryResult GetInventoryResult(GetInventoryParameter getInventoryParameter)
    {
      // This mutates the caller's parameter, and it must run before any cache key is built,
      // because the warehouse id is part of every key.
      this.PopulateWarehouse(getInventoryParameter);

      var cachedInventory = this.GetInventoriesFromCache(getInventoryParameter);

      // Keeps only the products the caches did not supply, so the service is asked only for
      // misses.
      var firstPassParameter = GetGetInventoryParameterWithProductsNotInGetInventoryResultInventories(getInventoryParameter, cachedInventory);
      var firstPassResult = this.GetInventoriesFromService(firstPassParameter);

      // Relies on the service not returning a product that was already found in cache, since
      // ToDictionary throws on a repeated key.
      cachedInventory = new GetInventoryResult
      {
        Inventories = firstPassResult.Inventories
                        .Concat(cachedInventory.Inventories).ToDictionary(
                          o => o.Key, o => o.Value)
      };

      // The second pass retries each product still missing after the batched call one at a time;
      // for example, three missing products cost three service calls.
      this.batchSizeOverride = 1;

      var secondPassParameter = GetGetInventoryParameterWithProductsNotInGetInventoryResultInventories(getInventoryParameter, cachedInventory);
      var secondPassResult = this.GetInventoriesFromService(secondPassParameter);

      cachedInventory = new GetInventoryResult
      {
        Inventories = secondPassResult.Inventories
                        .Concat(cachedInventory.Inventories).ToDictionary(
                          o => o.Key, o => o.Value)
      };

      // Products found in no cache and in neither pass are simply absent from the dictionary.
      return cachedInventory;
    }

    private void PopulateWarehouse(GetInventoryParameter getInventoryParameter)
    {
      // In pickup mode, stock is read only from the pickup warehouse, with alternate inventory
      // off. If PickUpWarehouseDto is null, WarehouseId becomes null.
      if (this.shippingGeneralSettings.EnableWarehousePickup && this.siteContext.FulfillmentMethod == FulfillmentMethod.PickUp.ToString())
      {
        getInventoryParameter.IncludeAlternateInventory = false;
        getInventoryParameter.WarehouseId = this.siteContext.PickUpWarehouseDto?.Id;
      }
      else
      {
        // A warehouse the caller already chose is kept; only a null one falls back to the site's
        // warehouse.
        getInventoryParameter.WarehouseId = getInventoryParameter.WarehouseId ?? this.siteContext.WarehouseDto?.Id;
      }
    }

    /// <summary>
    /// Copies the request options and filters both ProductIds and Products down to those with no
    /// entry in the given result. OrderLines are not carried over.
    /// </summary>
    private static GetInventoryParameter GetGetInventoryParameterWithProductsNotInGetInventoryResultInventories(GetInventoryParameter getInventoryParameter, GetInventoryResult getInventoryResult)
    {
      return new GetInventoryParameter
      {
        WarehouseId = getInventoryParameter.WarehouseId,
        IncludeAlternateInventory = getInventoryParameter.IncludeAlternateInventory,
        GetWarehouses = getInventoryParameter.GetWarehouses,
        Properties = getInventoryParameter.Properties,
        Configurations = getInventoryParameter.Configurations,
        ProductIds = getInventoryParameter.ProductIds.Where(o => !getInventoryResult.Inventories.ContainsKey(o)).ToList(),
        Products = getInventoryParameter.Products.Where(o => !getInventoryResult.Inventories.ContainsKey(o.Id)).ToList()
      };
    }

    /// <summary>
    /// Each product is checked first against a decrement flag, then the local cache, and any
    /// remaining misses are looked up in the shared cache in one batch. Shared hits are copied into
    /// the local cache.
    /// </summary>
    private GetInventoryResult GetInventoriesFromCache(GetInventoryParameter getInventoryParameter)
    {
      var getInventoryResult = new GetInventoryResult();
      // Maps each cache key back to its product id, so shared-cache results, which come back by
      // key, can be placed under the right product.
      var notCachedProductIds = new Dictionary<string, Guid>();

      foreach (var productId in getInventoryParameter.ProductIds)
      {
        var cacheKey = this.GetCacheKey(productId, getInventoryParameter, this.siteContext?.LanguageDto?.LanguageCode);

        // When this flag is set, the cached quantity is treated as stale. The flag and both cached
        // entries are dropped, and the product is left out so the service fetches it fresh.
        var updatedQuantityKey = $"DecrementQuantity_{productId}_{getInventoryParameter.GetWarehouses}";
        if (this.cacheManager.Get<bool?>(updatedQuantityKey) == true)
        {
          this.cacheManager.Remove(updatedQuantityKey);
          this.cacheManager.Remove(cacheKey);
          // The shared removal is started but not awaited.
          this.sharedCacheManager.RemoveAsync(new Core.Interfaces.Plugins.Caching.SharedCacheManager.SharedCacheParameter(Core.Interfaces.Plugins.Caching.SharedCacheManager.SharedCacheRegion.Inventory, cacheKey));
          continue;
        }

        var cachedInventory = this.cacheManager.Get<ProductInventory>(cacheKey);
        if (cachedInventory != null)
        {
          getInventoryResult.Inventories[productId] = cachedInventory;
        }
        else if (!notCachedProductIds.ContainsKey(cacheKey))
        {
          notCachedProductIds[cacheKey] = productId;
        }
        else
        {
          // When two ids give the same key, only the first id is kept, so a shared-cache hit for
          // that key is filed under the first id alone.
          LogHelper.For(this).Info("Duplicate not cached product cacheKey: " + cacheKey, "Engines_RealTimeInventoryEngine");
        }
      }

      // Every id was either found locally or invalidated, so no shared-cache call is needed.
      if (!notCachedProductIds.Any())
      {
        return getInventoryResult;
      }

      var sharedCacheParameters = notCachedProductIds.Keys.Select(o => new Core.Interfaces.Plugins.Caching.SharedCacheManager.SharedCacheParameter(Core.Interfaces.Plugins.Caching.SharedCacheManager.SharedCacheRegion.Inventory, o));
      var sharedCacheResults = this.sharedCacheManager.Get<ProductInventory>(sharedCacheParameters).Where(o => o.CachedValue != null);

      foreach (var result in sharedCacheResults)
      {
        // Promotes the shared value into the local cache so the next lookup on this server does
        // not need the shared cache.
        this.CacheInventoryServiceResult(result.SharedCacheKeyValue, result.CachedValue);
        getInventoryResult.Inventories[notCachedProductIds[result.SharedCacheKeyValue]] = result.CachedValue;
      }

      return getInventoryResult;
    }

    private GetInventoryResult GetInventoriesFromService(GetInventoryParameter getInventoryParameter)
    {
      var getInventoryResult = new GetInventoryResult();
      // Nothing left to fetch, so the service is not called.
      if (!getInventoryParameter.ProductIds.Any() && !getInventoryParameter.Products.Any())
      {
        return getInventoryResult;
      }

      // Loads the Product entities the external service works with, if the caller did not supply
      // them.
      this.AddProductsToGetInventoryParameter(getInventoryParameter);

      var serviceResult = this.GetExternalInventoryServiceResult(getInventoryParameter);
      if (serviceResult == null)
      {
        return getInventoryResult;
      }

      getInventoryResult = serviceResult;

      var inventoryAddSharedCacheParameters = new List<Core.Interfaces.Plugins.Caching.SharedCacheManager.AddSharedCacheParameter<ProductInventory>>();

      // Only products listed in ProductIds that came back with a non-null inventory are cached.
      foreach (var productId in getInventoryParameter.ProductIds.Where(o => getInventoryResult.Inventories.TryGetValue(o, out var productInventory) && productInventory != null))
      {
        var inventory = getInventoryResult.Inventories[productId];

        // This builds the key the same way as the lookup in GetInventoriesFromCache, so a value
        // stored here is found there on the next request.
        var cacheKey = this.GetCacheKey(productId, getInventoryParameter, this.siteContext?.LanguageDto?.LanguageCode);
        this.CacheInventoryServiceResult(cacheKey, inventory);
        inventoryAddSharedCacheParameters.Add(new Core.Interfaces.Plugins.Caching.SharedCacheManager.AddSharedCacheParameter<ProductInventory>(Core.Interfaces.Plugins.Caching.SharedCacheManager.SharedCacheRegion.Inventory, cacheKey, inventory));
      }

      if (inventoryAddSharedCacheParameters.Any() && this.inventoryCacheDuration > TimeSpan.Zero)
      {
        // The shared-cache write runs without being awaited, so the response does not wait for it.
        Task.Run(() => this.sharedCacheManager.AddOrUpdateAsync(inventoryAddSharedCacheParameters, this.inventoryCacheDuration));
      }

      return getInventoryResult;
    }

    /// <summary>
    /// Fills Products with the database rows for ProductIds, keeping any entities the caller
    /// already supplied.
    /// </summary>
    private void AddProductsToGetInventoryParameter(GetInventoryParameter getInventoryParameter)
    {
      if (!getInventoryParameter.Products.Any())
      {
        var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
        getInventoryParameter.Products = unitOfWork.GetRepository<Product>().GetTable().WhereContains(o => o.Id, getInventoryParameter.ProductIds).ToList();
      }

      // Example: ProductIds {A, B, C} with Products holding only A gives {B, C} to load.
      var productIdsWithoutProducts = getInventoryParameter.ProductIds.Where(o => getInventoryParameter.Products.All(p => p.Id != o)).ToList();

      if (!productIdsWithoutProducts.Any())
      {
        return;
      }

      var unitOfWork2 = this.unitOfWorkFactory.GetUnitOfWork();
      getInventoryParameter.Products.AddRange(unitOfWork2.GetRepository<Product>().GetTable().WhereContains(o => o.Id, productIdsWithoutProducts).ToList());
    }

    private GetInventoryResult GetExternalInventoryServiceResult(GetInventoryParameter getInventoryParameter)
    {
      // Filled from the worker task and returned to the caller once the task finishes within the
      // timeout.
      var externalInventoryServiceResult = new GetInventoryResult { Inventories = new Dictionary<Guid, ProductInventory>() };

      using (var cancellationTokenSource = new CancellationTokenSource())
      {
        var token = cancellationTokenSource.Token;

        var task = Task.Factory.StartNew(
          () =>
          {
            try
            {
              // Sets the website from the captured site context on the worker before any settings
              // are read there.
              DependencyLocator.Current.GetInstance<Core.Interfaces.Plugins.SystemSetting.ISystemSettingProvider>().SetCurrentWebsiteId(this.siteContext.WebsiteDto.Id);

              // Picks the external service implementation named by the ExternalService setting.
              var externalInventoryService = this.externalInventoryServiceFactory.GetExternalInventoryService(SettingsGroupProvider.Current.Get<RealTimeInventorySettings>().ExternalService);

              foreach (var parameter in this.GetGetInventoryParameterPages(getInventoryParameter))
              {
                var getInventoryServiceResult = externalInventoryService.GetInventory(parameter);

                // A page with no result adds nothing, and its products stay missing; the second
                // pass in GetInventoryResult picks them up.
                if (getInventoryServiceResult?.Inventories == null)
                {
                  continue;
                }

                foreach (var kvp in getInventoryServiceResult.Inventories)
                {
                  // Uses indexer assignment, so a product returned by two pages keeps the later
                  // page's value.
                  externalInventoryServiceResult.Inventories[kvp.Key] = kvp.Value;
                }
              }
            }
            catch (Exception ex)
            {
              LogHelper.For(this).Error(ex.Message, ex);
              // Rethrowing faults the task, so the caller's task.Wait rethrows the error wrapped
              // in an AggregateException.
              throw;
            }
            finally
            {
              // clears all cache level 1
              Core.Caching.FallBackCache.Clear();
            }
          }, token, TaskCreationOptions.LongRunning, TaskScheduler.Default);

        // The monitor must start before the wait so that it can cancel the token if the service
        // runs too long.
        this.MonitorExternalInventoryService(task, cancellationTokenSource, token);
        // Returns when the task completes. If the monitor cancels first, this throws
        // OperationCanceledException, and the partial results are never returned.
        task.Wait(token);
      }

      return externalInventoryServiceResult;
    }

    /// <summary>
    /// Splits the request into pages of at most batchSize items. It pages by OrderLines if there
    /// are any, otherwise by Products, otherwise by ProductIds. Each page is narrowed to the ids
    /// and configurations of its own items.
    /// </summary>
    private List<GetInventoryParameter> GetGetInventoryParameterPages(GetInventoryParameter getInventoryParameter)
    {
      var getInventoryParameterPages = new List<GetInventoryParameter>();
      // Example: with BatchSize 3 and no override, seven products become pages of 3, 3 and 1.
      var batchSize = this.batchSizeOverride > 0 ? this.batchSizeOverride : this.realTimeInventorySettings.BatchSize;
      if (getInventoryParameter.OrderLines.Any())
      {
        for (var i = 0; i < getInventoryParameter.OrderLines.Count; i += batchSize)
        {
          // Math.Min trims the last page to the items that remain. The cast requires OrderLines to
          // actually be a List<OrderLine>.
          var orderLines = ((List<OrderLine>)getInventoryParameter.OrderLines).GetRange(i, Math.Min(batchSize, getInventoryParameter.OrderLines.Count - i));
          var products = getInventoryParameter.Products.Where(o => orderLines.Any(p => p.Product.Id == o.Id)).ToList();
          var productIds = getInventoryParameter.ProductIds.Where(o => orderLines.Any(p => p.Product.Id == o)).ToList();
          // Keeps only the configurations whose product appears on one of this page's order lines.
          var configurations = getInventoryParameter.Configurations.Where(o => orderLines.Any(p => p.Product.Id == o.Key)).ToDictionary(o => o.Key, p => p.Value);

          getInventoryParameterPages.Add(CreateGetInventoryParameterPage(getInventoryParameter, orderLines, products, productIds, configurations));
        }
      }
      else if (getInventoryParameter.Products.Any())
      {
        for (var i = 0; i < getInventoryParameter.Products.Count; i += batchSize)
        {
          var products = getInventoryParameter.Products.GetRange(i, Math.Min(batchSize, getInventoryParameter.Products.Count - i));
          var productIds = getInventoryParameter.ProductIds.Where(o => products.Any(p => p.Id == o)).ToList();
          var configurations = getInventoryParameter.Configurations.Where(o => products.Any(p => p.Id == o.Key)).ToDictionary(o => o.Key, p => p.Value);

          getInventoryParameterPages.Add(CreateGetInventoryParameterPage(getInventoryParameter, new List<OrderLine>(), products, productIds, configurations));
        }
      }
      else
      {
        for (var i = 0; i < getInventoryParameter.ProductIds.Count; i += batchSize)
        {
          var productIds = getInventoryParameter.ProductIds.GetRange(i, Math.Min(batchSize, getInventoryParameter.ProductIds.Count - i));
          var configurations = getInventoryParameter.Configurations.Where(o => productIds.Any(p => p == o.Key)).ToDictionary(o => o.Key, p => p.Value);

          getInventoryParameterPages.Add(CreateGetInventoryParameterPage(getInventoryParameter, new List<OrderLine>(), new List<Product>(), productIds, configurations));
        }
      }

      return getInventoryParameterPages;
    }

    /// <summary>
    /// Builds one page, with the given item lists and the warehouse, alternate-inventory,
    /// warehouse-list and property options copied from the full request.
    /// </summary>
    private static GetInventoryParameter CreateGetInventoryParameterPage(
      GetInventoryParameter getInventoryParameter,
      List<OrderLine> orderLines,
      List<Product> products,
      List<Guid> productIds,
      Dictionary<Guid, List<Guid>> configurations)
    {
      return new GetInventoryParameter
      {
        OrderLines = orderLines,
        Products = products,
        ProductIds = productIds,
        Configurations = configurations,
        WarehouseId = getInventoryParameter.WarehouseId,
        IncludeAlternateInventory = getInventoryParameter.IncludeAlternateInventory,
        GetWarehouses = getInventoryParameter.GetWarehouses,
        Properties = getInventoryParameter.Properties
      };
    }

    private void CacheInventoryServiceResult(string cacheKey, ProductInventory productInventory)
    {
      // An existing entry is left as it is, so its expiry is not extended; a zero or negative
      // lifetime means nothing is cached.
      if (this.cacheManager.Contains(cacheKey) || this.inventoryCacheDuration <= TimeSpan.Zero)
      {
        return;
      }

      this.cacheManager.Add(cacheKey, productInventory, this.inventoryCacheDuration);
    }

    private string GetCacheKey(Guid productId, GetInventoryParameter getInventoryParameter, string languageCode)
    {
      // Configuration ids stay null when the product has none, so unconfigured and configured
      // variants get different keys.
      getInventoryParameter.Configurations.TryGetValue(productId, out var configurationIds);

      return this.inventoryCacheKeyProvider.GetCacheKey(productId, getInventoryParameter.WarehouseId, languageCode, getInventoryParameter.IncludeAlternateInventory, getInventoryParameter.GetWarehouses, configurationIds);
    }

    [Obsolete]
    public static string GetCacheKey(
      Guid productId,
      Guid? warehouseId,
      bool includeAlternateInventory = true,
      bool getWarehouses = false,
      List<Guid> configuration = null)
    {
      // Reads the language from SiteContext.Current and delegates to the overload below.
      return GetCacheKey(productId, warehouseId, SiteContext.Current.LanguageDto.LanguageCode, includeAlternateInventory, getWarehouses, configuration);
    }

    [Obsolete("Use IInventoryCacheKeyProvider.GetCacheKey instead")]
    public static string GetCacheKey(
      Guid productId,
      Guid? warehouseId,
      string languageCode,
      bool includeAlternateInventory = true,
      bool getWarehouses = false,
      List<Guid> configuration = null)
    {
      // Sorting makes the key independent of configuration order, and it reorders the caller's
      // list in place.
      configuration?.Sort();
      // Example: product P, language "en", no warehouse, defaults, and no configuration give
      // "GetInventoryParameter_" + P + "en" + "True" + "False". A null warehouse id adds no text.
      return "GetInventoryParameter_" +
             productId + languageCode + warehouseId + includeAlternateInventory + getWarehouses + (configuration == null ? string.Empty : string.Join(string.Empty, configuration).Md5Hash());
    }

    private void MonitorExternalInventoryService(
      Task externalInventoryServiceTask,
      CancellationTokenSource cancellationTokenSource,
      CancellationToken cancellationToken)
    {
      // Converts seconds to milliseconds and ignores the sign; for example, -30 and 30 both give
      // 30000. A setting of 0 cancels at once unless the task has already finished.
      var timeoutDuration = Math.Abs(this.realTimeInventorySettings.TimeoutSeconds) * 1000;

      Task.Factory.StartNew(
        () =>
        {
          // The service finished within the time limit, so nothing is cancelled.
          if (externalInventoryServiceTask.Wait(timeoutDuration, cancellationToken))
          {
            return;
          }

          // Cancelling ends the caller's wait. The worker itself keeps running, because its code
          // never checks the token.
          cancellationTokenSource.Cancel();
        }, TaskCreationOptions.LongRunning);
    }

    public GetCartInventoryResult GetCartInventoryResult(GetCartInventoryParameter getCartInventoryParameter)
    {
      return this.GetExternalCartInventoryServiceResult(getCartInventoryParameter);
    }

    /// <summary>
    /// Makes a single call to the external cart inventory service, with no paging or caching, under
    /// the same website setup, logging, cache clearing and timeout monitor as the product inventory
    /// call.
    /// </summary>
    private GetCartInventoryResult GetExternalCartInventoryServiceResult(GetCartInventoryParameter getCartInventoryParameter)
    {
      var cartInventoryServiceResult = new GetCartInventoryResult { WarehouseAvailabilities = new Dictionary<Guid, AvailabilityDto>() };

      using (var cancellationTokenSource = new CancellationTokenSource())
      {
        var token = cancellationTokenSource.Token;

        var task = Task.Factory.StartNew(
          () =>
          {
            try
            {
              DependencyLocator.Current.GetInstance<Core.Interfaces.Plugins.SystemSetting.ISystemSettingProvider>().SetCurrentWebsiteId(this.siteContext.WebsiteDto.Id);

              var externalInventoryService = this.externalInventoryServiceFactory.GetExternalInventoryService(SettingsGroupProvider.Current.Get<RealTimeInventorySettings>().ExternalService);

              var getCartInventoryServiceResult = externalInventoryService.GetCartInventory(getCartInventoryParameter);

              // A missing result leaves the empty WarehouseAvailabilities dictionary as the
              // answer.
              if (getCartInventoryServiceResult?.WarehouseAvailabilities == null)
              {
                return;
              }

              foreach (var kvp in getCartInventoryServiceResult.WarehouseAvailabilities)
              {
                cartInventoryServiceResult.WarehouseAvailabilities[kvp.Key] = kvp.Value;
              }
            }
            catch (Exception ex)
            {
              LogHelper.For(this).Error(ex.Message, ex);
              throw;
            }
            finally
            {
              //clears all cache level 1
              Core.Caching.FallBackCache.Clear();
            }
          }, token, TaskCreationOptions.LongRunning, TaskScheduler.Default);

        this.MonitorExternalInventoryService(task, cancellationTokenSource, token);
        // Throws OperationCanceledException if the timeout monitor cancels before the service
        // finishes.
        task.Wait(token);
      }

      return cartInventoryServiceResult;
    }
  }
}
