/*
 * Hooks a real-time inventory lookup into adding a collection of lines to a cart. Once the
 * add-lines result holds the loaded products, it hands their ids and entities to the shared base
 * handler. That handler decides whether to query inventory and then passes control to the next
 * handler.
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
    

    [DependencyName(nameof(AddCartLineCollectionRealTimeInventory))]
    public sealed class AddCartLineCollectionRealTimeInventory : BaseCartRealTimeInventoryHandler<AddCartLineCollectionParameter, AddCartLineCollectionResult>
    {
        public AddCartLineCollectionRealTimeInventory(InventorySettings inventorySettings, Lazy<IRealTimeInventoryService> realTimeInventoryService)
            : base(inventorySettings, realTimeInventoryService)
        {            
        }

        public override int Order => 750;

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
