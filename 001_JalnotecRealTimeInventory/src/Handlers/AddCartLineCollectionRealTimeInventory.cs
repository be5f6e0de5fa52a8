/*
 * Adds a real-time inventory lookup to the add-cart-line-collection handler chain, using the
 * products already loaded into the result's product collection.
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
    [DependencyName("AddCartLineCollectionRealTimeInventory")]
    public sealed class AddCartLineCollectionRealTimeInventory : BaseCartRealTimeInventoryHandler<AddCartLineCollectionParameter, AddCartLineCollectionResult>
    {
        public AddCartLineCollectionRealTimeInventory(InventorySettings inventorySettings, Lazy<IRealTimeInventoryService> realTimeInventoryService) : base(inventorySettings, realTimeInventoryService)
        {
        }

        /// <summary>
        /// Position of this handler in the framework's chain for this parameter type.
        /// </summary>
        public override int Order => 750;

        /// <summary>
        /// Runs after earlier handlers have filled GetProductCollectionResult. The lambdas read it
        /// only if the base class decides a lookup is needed, and both give products in the same
        /// order, duplicates included.
        /// </summary>
        public override AddCartLineCollectionResult Execute(IUnitOfWork unitOfWork, AddCartLineCollectionParameter parameter, AddCartLineCollectionResult result)
        {
            return this.ExecuteRealTimeInventoryIfNecessary(
                unitOfWork,
                parameter,
                result,
                () => result.GetProductCollectionResult.Products.Select(o => o.Id).ToList(),
                () => result.GetProductCollectionResult.Products.ToList());
        }
    }
}
