/*
 * Runs the cart-level real-time inventory request through a handler chain and declares the
 * parameter and result types it carries. The service only resolves the handler for its parameter
 * and result pair and runs it with a new unit of work and an empty result. The three handlers
 * below serve the product-level request built on GetRealTimeInventoryParameter. ValidateContext
 * stops early while a "service down" entry is cached for the website or when products may not be
 * seen. GetDisplayableGetInventoryParameter rejects requests with no product ids.
 * GetInventoryResults calls the engine and writes the cache entry when a call is cancelled. Each
 * handler either returns an error result, which ends the chain, or passes control on to
 * NextHandler.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.RealTimeInventory.SystemSettings;

namespace Jalnotec.RealTimeInventory.Services
{
    using System;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Plugins.Inventory;
    using Jalnotec.RealTimeInventory.Services.Parameters;
    using Jalnotec.RealTimeInventory.Services.Results;

    public interface IRealTimeCartInventoryService : IDependency
    {
        GetRealTimeCartInventoryResult GetCartInventory(GetRealTimeCartInventoryParameter parameter);
    }

    public class RealTimeCartInventoryService : ServiceBase, IRealTimeCartInventoryService
    {
        protected readonly IHandlerFactory HandlerFactory;
        
        public RealTimeCartInventoryService(IUnitOfWorkFactory unitOfWorkFactory,
            IHandlerFactory handlerFactory) : base(unitOfWorkFactory)
        {
            HandlerFactory = handlerFactory;
        }
        
        /// <summary>
        /// A new result object is passed in and filled by whichever handlers run; this method
        /// returns it without inspecting it.
        /// </summary>
        public GetRealTimeCartInventoryResult GetCartInventory(GetRealTimeCartInventoryParameter parameter) =>
            HandlerFactory.GetHandler<IHandler<GetRealTimeCartInventoryParameter, GetRealTimeCartInventoryResult>>()
                .Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetRealTimeCartInventoryResult());
    }

    namespace Parameters
    {
        public class GetRealTimeCartInventoryParameter : ParameterBase
        {
            public GetCartInventoryParameter GetCartInventoryParameter { get; set; }
        }
    }

    namespace Results
    {
        public class GetRealTimeCartInventoryResult : ResultBase
        {
            public GetCartInventoryParameter DisplayableGetCartInventoryParameter { get; set; }

            /// <summary>
            /// Starts as an empty dictionary, so it is never null even when no handler fills it.
            /// </summary>
            public System.Collections.Generic.Dictionary<Guid, Catalog.Services.Dtos.AvailabilityDto> WarehouseAvailabilities { get; set; } = new System.Collections.Generic.Dictionary<Guid, Catalog.Services.Dtos.AvailabilityDto>();
            
            public GetProductSettingsResult GetProductSettingsResult { get; set; }
        }
    }

    namespace Handlers.GetRealTimeInventoryHandler {
        
        using System;
        using Jalnotec.Core.Context;
        using Jalnotec.Core.Interfaces.Plugins.Caching;
        using Jalnotec.Core.Plugins.Inventory;
        using Jalnotec.Core.Services;
        using Jalnotec.Core.Services.Handlers;
        using Jalnotec.RealTimeInventory.Engines;
        using Jalnotec.RealTimeInventory.Services.Parameters;
        using Jalnotec.RealTimeInventory.Services.Results;
        using Jalnotec.Catalog.Services;
        using Jalnotec.RealTimeInventory.SystemSettings;
        using System.Linq;
        using Jalnotec.Core.Providers;
        using Jalnotec.Common.Logging;

        [DependencyName("ValidateContext")]
        public sealed class ValidateContext : HandlerBase<GetRealTimeInventoryParameter, GetRealTimeInventoryResult>
        {        
            private readonly ICacheManager _cacheManager;
            private readonly IProductService _productService;

            public ValidateContext(ICacheManager cacheManager, IProductService productService)
            {
                _cacheManager = cacheManager;
                _productService = productService;
            }

            /// <summary>
            /// The key is per website, so a cancellation recorded for one website blocks lookups
            /// only on that website. GetInventoryResults writes the same key.
            /// </summary>
            public static string GetCacheKey() => $"RealTimeInventoryDown_{SiteContext.Current.WebsiteDto.Id}";

            /// <summary>
            /// The lowest Order of the three handlers here; GetDisplayableGetInventoryParameter
            /// uses 600 and GetInventoryResults 700.
            /// </summary>
            public override int Order { get; } = 500;

            public override GetRealTimeInventoryResult Execute(IUnitOfWork unitOfWork, GetRealTimeInventoryParameter parameter, GetRealTimeInventoryResult result)
            {
                var cacheKey = GetCacheKey();
                // Only the key's presence matters. While it is cached, every request on this
                // website returns ServiceDown without reaching the engine.
                if (_cacheManager.Contains(cacheKey))
                {
                    return this.CreateErrorServiceResult(result,
                        SubCode.RealTimeInventoryServiceDown,
                        MessageProvider.Current.RealTimeInventory_ServiceDown);
                }
                
                // The settings result is stored on the result even when it failed, and on failure
                // its own subcode and message are passed through.
                result.GetProductSettingsResult = _productService.GetSettings(new GetSettingsParameter());

                if (result.GetProductSettingsResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, result.GetProductSettingsResult.SubCode,
                        result.GetProductSettingsResult.Message);
                }

                // Visitors who may not see products get the sign-in subcode with no message text.
                if (!result.GetProductSettingsResult.CanSeeProducts)
                {
                    return this.CreateErrorServiceResult(result,
                        SubCode.YouMustBeSignedInToSeeProducts,
                        null);
                }

                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }
        }

        [DependencyName("GetDisplayableGetInventoryParameter")]
        public sealed class GetDisplayableGetInventoryParameter : HandlerBase<GetRealTimeInventoryParameter, GetRealTimeInventoryResult>
        {
            public override int Order { get; } = 600;

            public override GetRealTimeInventoryResult Execute(IUnitOfWork unitOfWork, GetRealTimeInventoryParameter parameter, GetRealTimeInventoryResult result)
            {
                // The incoming parameter is stored as is; the next handler reads it from the
                // result rather than from the parameter.
                result.DisplayableGetInventoryParameter = parameter.GetInventoryParameter;

                // An empty ProductIds list ends the chain with NoInventoryFound before the engine
                // is ever called.
                if (!result.DisplayableGetInventoryParameter.ProductIds.Any())
                {
                    return this.CreateErrorServiceResult(result,
                        SubCode.RealTimeInventoryNoInventoryFound,
                        MessageProvider.Current.RealTimeInventory_NoInventoryFound);
                }

                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }
        }

        [DependencyName("GetInventoryResults")]
        public sealed class GetInventoryResults : HandlerBase<GetRealTimeInventoryParameter, GetRealTimeInventoryResult>
        {
            private readonly ICacheManager _cacheManager;
            private readonly IRealTimeInventoryEngine _realTimeInventoryEngine;
            private readonly RealTimeInventorySettings _realTimeInventorySettings;

            public GetInventoryResults(ICacheManager cacheManager,
                IRealTimeInventoryEngine realTimeInventoryEngine,
                RealTimeInventorySettings realTimeInventorySettings)
            {
                _cacheManager = cacheManager;
                _realTimeInventoryEngine = realTimeInventoryEngine;
                _realTimeInventorySettings = realTimeInventorySettings;
            }

            public override int Order { get; } = 700;

            public override GetRealTimeInventoryResult Execute(IUnitOfWork unitOfWork, GetRealTimeInventoryParameter parameter, GetRealTimeInventoryResult result)
            {
                try
                {
                    // The engine receives the parameter that the previous handler placed on the
                    // result.
                    var invResults =
                        _realTimeInventoryEngine.GetInventoryResult(result.DisplayableGetInventoryParameter);

                    // An engine answer with no inventories is reported as NoInventoryFound rather
                    // than as an empty success.
                    if (!invResults.Inventories.Any())
                    {
                        return this.CreateErrorServiceResult(result,
                            SubCode.RealTimeInventoryNoInventoryFound,
                            MessageProvider.Current.RealTimeInventory_NoInventoryFound);
                    }

                    result.RealTimeInventoryResults = invResults.Inventories;
                }
                catch (OperationCanceledException)
                {
                    // A cancellation, including derived types such as TaskCanceledException, marks
                    // the website's service as down for RetryMinutes. With a value of 5,
                    // ValidateContext rejects requests for the next five minutes. The cancellation
                    // is also logged at Error level.
                    _cacheManager.Add(ValidateContext.GetCacheKey(), "Real time inventory unavailable.",
                        TimeSpan.FromMinutes(_realTimeInventorySettings.RetryMinutes));
                    LogHelper.For(this).Error(MessageProvider.Current.RealTimeInventory_ServiceTimedOut);
                    return this.CreateErrorServiceResult(result,
                        SubCode.RealTimeInventoryServiceDown,
                        MessageProvider.Current.RealTimeInventory_ServiceTimedOut);
                }
                catch (Exception e)
                {
                    // Any other failure returns ServiceFailure with the exception text and does
                    // not set the down entry, so the next request tries the engine again.
                    return this.CreateErrorServiceResult(result,
                        SubCode.RealTimeInventoryServiceFailure,
                        e.Message);
                }

                // Reached only after RealTimeInventoryResults has been filled with a non-empty
                // set.
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }
        }
    }
}
