/*
 * Shared logic for cart handlers that may trigger a real-time inventory lookup before passing the
 * request down the handler chain. Subclasses supply delegates that pull product ids and product
 * entities from their own result types. The base class checks the inventory settings, builds a
 * GetRealTimeInventoryParameter from those delegates and calls the service.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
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
        private readonly InventorySettings inventorySettings;
        /// <summary>
        /// Lazy, so the inventory service is only constructed when the real-time branch reads
        /// Value.
        /// </summary>
        private readonly Lazy<IRealTimeInventoryService> realTimeInventoryService;

        protected BaseCartRealTimeInventoryHandler(InventorySettings inventorySettings, Lazy<IRealTimeInventoryService> realTimeInventoryService)
        {
            this.inventorySettings = inventorySettings;
            this.realTimeInventoryService = realTimeInventoryService;
        }

        protected TOut ExecuteRealTimeInventoryIfNecessary(IUnitOfWork unitOfWork, TIn parameter, TOut result, Func<List<Guid>> productIds, Func<List<Product>> products)
        {
            // Both conditions must hold: InventoryService must equal "RealTime" exactly (ordinal,
            // case-sensitive) and ShowInventoryOnCart must be true. Otherwise neither delegate
            // runs and the service is never created.
            if (this.inventorySettings.InventoryService != "RealTime" || !this.inventorySettings.ShowInventoryOnCart)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var realTimeParameter = new GetRealTimeInventoryParameter
            {
                GetInventoryParameter = new GetInventoryParameter
                {
                    ProductIds = productIds(),
                    Products = products()
                }
            };

            this.realTimeInventoryService.Value.GetInventory(realTimeParameter);

            // Both branches end by calling the next handler with the same parameter and result, so
            // this handler never stops the chain.
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
