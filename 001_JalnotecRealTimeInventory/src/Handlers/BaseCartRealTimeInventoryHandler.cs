/*
 * Shared base for cart handlers that query the real-time inventory service before passing control
 * on. Subclasses supply two deferred list builders, one for product ids and one for product
 * entities, and call ExecuteRealTimeInventoryIfNecessary from Execute. The helper checks the
 * inventory settings and makes the lookup only when they enable it. In both branches it then calls
 * the next handler with the same result.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Data.Entities;
using Jalnotec.RealTimeInventory.Services;
using Jalnotec.RealTimeInventory.Services.Parameters;

namespace Jalnotec.RealTimeInventory.Handlers
{
    public abstract class BaseCartRealTimeInventoryHandler<TIn, TOut> : HandlerBase<TIn, TOut>
    {
        private readonly InventorySettings _inventorySettings;
        /// <summary>
        /// Lazy, so the service is only resolved when a lookup actually runs.
        /// </summary>
        private readonly Lazy<IRealTimeInventoryService> _realTimeInventoryService;

        protected BaseCartRealTimeInventoryHandler(InventorySettings inventorySettings, Lazy<IRealTimeInventoryService> realTimeInventoryService)
        {
            _inventorySettings = inventorySettings;
            _realTimeInventoryService = realTimeInventoryService;
        }

        protected TOut ExecuteRealTimeInventoryIfNecessary(IUnitOfWork unitOfWork, TIn parameter, TOut result, Func<List<Guid>> productIds, Func<List<Product>> products)
        {
            // The string comparison is exact and case-sensitive, so a setting of "realtime" skips
            // the lookup; cart display must also be switched on.
            if (_inventorySettings.InventoryService != "RealTime" || !_inventorySettings.ShowInventoryOnCart)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            var realTimeInventoryParameter = new GetRealTimeInventoryParameter
                                                 {
                                                     GetInventoryParameter = new GetInventoryParameter
                                                     {
                                                         ProductIds = productIds(),
                                                         Products = products()
                                                     }
                                                 };

            _realTimeInventoryService.Value.GetInventory(realTimeInventoryParameter);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
