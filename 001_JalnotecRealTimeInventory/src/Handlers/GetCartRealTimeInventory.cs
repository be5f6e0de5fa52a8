/*
 * Runs a real-time inventory lookup for the products on the current cart's order lines when the
 * cart is read.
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
    [DependencyName("GetCartRealTimeInventory")]
    public sealed class GetCartRealTimeInventory : BaseCartRealTimeInventoryHandler<GetCartParameter, GetCartResult>
    {
        public GetCartRealTimeInventory(InventorySettings inventorySettings, Lazy<IRealTimeInventoryService> realTimeInventoryService) : base(inventorySettings, realTimeInventoryService)
        {
        }

        /// <summary>
        /// Places this handler later in the chain than the add-lines handler, which uses 750.
        /// </summary>
        public override int Order => 850;

        /// <summary>
        /// Reads result.Cart, so earlier handlers must have loaded the cart; a cart with two lines
        /// for the same product yields that product id twice in the id list.
        /// </summary>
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
