/*
 * Three handlers of the real-time cart inventory chain, run in ascending Order. ValidateContext
 * stops early when a per-website "service down" cache entry exists or the visitor may not see
 * products, and it stores the product settings on the result. GetDisplayableGetInventoryParameter
 * copies the cart inventory parameter onto the result and rejects an empty warehouse list.
 * GetInventoryResults calls the inventory engine with that parameter. On timeout it writes the
 * service-down entry that ValidateContext checks, so later requests on that website fail fast
 * until the entry expires.
 */
using Jalnotec.Catalog.Services;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.RealTimeInventory.Services.Parameters;
using Jalnotec.RealTimeInventory.Services.Results;
using System;
using System.Linq;
using Jalnotec.Common.Extensions;

namespace Jalnotec.RealTimeInventory.Services.Handlers.GetRealTimeCartInventoryHandler
{
    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<GetRealTimeCartInventoryParameter, GetRealTimeCartInventoryResult>
    {
        private readonly ICacheManager cacheManager;
        private readonly IProductService productService;

        public ValidateContext(ICacheManager cacheManager, IProductService productService)
        {
            this.cacheManager = cacheManager;
            this.productService = productService;
        }

        /// <summary>
        /// The key includes the current website id, so a timeout marks the service down for that
        /// website only. It needs SiteContext.Current to be set. GetInventoryResults uses the same
        /// method to write the entry.
        /// </summary>
        public static string GetCacheKey()
        {
            return "RealTimeCartInventoryDown_" + SiteContext.Current.WebsiteDto.Id;
        }

        public override int Order => 500;

        public override GetRealTimeCartInventoryResult Execute(IUnitOfWork unitOfWork, GetRealTimeCartInventoryParameter parameter, GetRealTimeCartInventoryResult result)
        {
            string cacheKey = GetCacheKey();
            // Only the key's presence matters; the stored text is never read.
            if (this.cacheManager.Contains(cacheKey))
            {
                return this.CreateErrorServiceResult<GetRealTimeCartInventoryResult>(result, SubCode.RealTimeInventoryServiceDown, MessageProvider.Current.RealTimeInventory_ServiceDown);
            }
            // Kept on the result so that it stays available to the handlers after this one.
            result.GetProductSettingsResult = productService.GetSettings(new GetSettingsParameter());
            if (result.GetProductSettingsResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<GetRealTimeCartInventoryResult>(result, result.GetProductSettingsResult.SubCode, result.GetProductSettingsResult.Message);
            }
            if (!result.GetProductSettingsResult.CanSeeProducts)
            {
                // A visitor without product visibility gets AccessDenied with no message, before
                // any inventory call is made.
                return this.CreateErrorServiceResult<GetRealTimeCartInventoryResult>(result, SubCode.AccessDenied, null);
            }
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("GetDisplayableGetInventoryParameter")]
    public sealed class GetDisplayableGetInventoryParameter : 
      HandlerBase<GetRealTimeCartInventoryParameter, GetRealTimeCartInventoryResult>
    {
        public override int Order => 600;

        public override GetRealTimeCartInventoryResult Execute(
          IUnitOfWork unitOfWork,
          GetRealTimeCartInventoryParameter parameter,
          GetRealTimeCartInventoryResult result)
        {
            result.DisplayableGetCartInventoryParameter = parameter.GetCartInventoryParameter;
            // A null WarehouseIds gives null, then false through ??, and so continues. A non-empty
            // list also continues. Only a non-null, empty list leads to the no-inventory error
            // below.
            if (!(result.DisplayableGetCartInventoryParameter.WarehouseIds?.IsEmpty<Guid>() ?? false))
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            return this.CreateErrorServiceResult<GetRealTimeCartInventoryResult>(result, SubCode.RealTimeInventoryNoInventoryFound, MessageProvider.Current.RealTimeInventory_NoInventoryFound);
        }
    }

    [DependencyName("GetInventoryResults")]
    public sealed class GetInventoryResults : HandlerBase<GetRealTimeCartInventoryParameter, GetRealTimeCartInventoryResult>
    {
        private readonly ICacheManager cacheManager;
        private readonly Jalnotec.RealTimeInventory.Engines.IRealTimeInventoryEngine realTimeInventoryEngine;
        private readonly Jalnotec.RealTimeInventory.SystemSettings.RealTimeInventorySettings realTimeInventorySettings;

        public GetInventoryResults(
          ICacheManager cacheManager,
          Jalnotec.RealTimeInventory.Engines.IRealTimeInventoryEngine realTimeInventoryEngine,
          Jalnotec.RealTimeInventory.SystemSettings.RealTimeInventorySettings realTimeInventorySettings)
        {
            this.cacheManager = cacheManager;
            this.realTimeInventoryEngine = realTimeInventoryEngine;
            this.realTimeInventorySettings = realTimeInventorySettings;
        }

        /// <summary>
        /// Runs after the parameter handler, which sets DisplayableGetCartInventoryParameter that
        /// this handler reads.
        /// </summary>
        public override int Order => 700;

        public override GetRealTimeCartInventoryResult Execute(
          IUnitOfWork unitOfWork,
          GetRealTimeCartInventoryParameter parameter,
          GetRealTimeCartInventoryResult result)
        {
            try
            {
                var cartInventoryResult = this.realTimeInventoryEngine.GetCartInventoryResult(result.DisplayableGetCartInventoryParameter);
                // An empty warehouse availability collection is reported as no inventory found,
                // and result.WarehouseAvailabilities stays unset.
                if (!cartInventoryResult.WarehouseAvailabilities.Any())
                {
                    return this.CreateErrorServiceResult<GetRealTimeCartInventoryResult>(result, SubCode.RealTimeInventoryNoInventoryFound, MessageProvider.Current.RealTimeInventory_NoInventoryFound);
                }
                result.WarehouseAvailabilities = cartInventoryResult.WarehouseAvailabilities;
            }
            catch (OperationCanceledException)
            {
                // The entry expires after RetryMinutes. With 5, every request on this website
                // returns ServiceDown from ValidateContext for the next five minutes without
                // calling the engine.
                this.cacheManager.Add(ValidateContext.GetCacheKey(), "Real time inventory unavailable.", TimeSpan.FromMinutes(this.realTimeInventorySettings.RetryMinutes));
                Jalnotec.Common.Logging.LogHelper.For(this).Error(MessageProvider.Current.RealTimeInventory_ServiceTimedOut);
                return this.CreateErrorServiceResult<GetRealTimeCartInventoryResult>(result, SubCode.RealTimeInventoryServiceDown, MessageProvider.Current.RealTimeInventory_ServiceTimedOut);
            }
            catch (Exception ex)
            {
                // Other exceptions write no cache entry, so the next request calls the engine
                // again. The exception's own message is returned to the caller.
                return this.CreateErrorServiceResult<GetRealTimeCartInventoryResult>(result, SubCode.RealTimeInventoryInternalError, ex.Message);
            }
            // Reached only when the engine returned at least one warehouse availability.
            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
