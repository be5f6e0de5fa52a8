/*
 * Runs the real-time inventory step while a cart is loaded. It takes the product ids and products
 * from the cart's order lines and leaves the settings check, the lookup and the continuation of
 * the chain to the base handler.
 */
using System;
using System.Linq;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Data.Entities;
using Jalnotec.RealTimeInventory.Services;
using Jalnotec.RealTimeInventory.Services.Parameters;

namespace Jalnotec.RealTimeInventory.Handlers
{
    using Jalnotec.Core.Services;
    

    [DependencyName(nameof(GetCartRealTimeInventory))]
    public sealed class GetCartRealTimeInventory : BaseCartRealTimeInventoryHandler<GetCartParameter, GetCartResult>
    {
        public GetCartRealTimeInventory(InventorySettings inventorySettings, Lazy<IRealTimeInventoryService> realTimeInventoryService)
            : base(inventorySettings, realTimeInventoryService)
        {            
        }

        public override int Order => 850;

        public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
        {
            return this.ExecuteRealTimeInventoryIfNecessary(
                unitOfWork,
                parameter,
                result, 
                () => result.Cart.OrderLines.Select(o => o.ProductId).ToList(),
                () => result.Cart.OrderLines.Select(o => o.Product).ToList());
        }
    }
}
