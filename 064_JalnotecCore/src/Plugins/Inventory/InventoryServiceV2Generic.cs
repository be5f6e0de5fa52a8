/*
 * Inventory service registered under the dependency name "V2Generic". GetInventory answers with
 * on-hand quantities read from the product-warehouse repository of the unit of work that the
 * factory supplies. The warehouse is the one in the parameter if given; otherwise it is the site's
 * pickup warehouse for pickup fulfillment, and the site's default warehouse for anything else.
 */
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Core.Plugins.Inventory
{
    [DependencyName("V2Generic")]
    public sealed class InventoryServiceV2Generic : IInventoryService
    {
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        public InventoryServiceV2Generic(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.unitOfWorkFactory = unitOfWorkFactory;
        }

        public GetInventoryResult GetInventory(GetInventoryParameter parameter)
        {
            var siteContext = SiteContext.Current;
            var result = new GetInventoryResult();
            var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();

            // Compares the fulfillment method with the PickUp enum name, ignoring case.
            var isPickup = siteContext.FulfillmentMethod.EqualsIgnoreCase(FulfillmentMethod.PickUp.ToString());

            // Example: with no WarehouseId, fulfillment "pickup" uses PickUpWarehouseDto.Id, and
            // "Ship" uses WarehouseDto.Id.
            var warehouseId = parameter.WarehouseId ?? (isPickup ? siteContext.PickUpWarehouseDto.Id : siteContext.WarehouseDto.Id);

            // Alternate inventory is turned off for pickup, even when the parameter asks for it.
            var warehouseQtyOnHands = unitOfWork.GetTypedRepository<IProductWarehouseRepository>()
                .GetQtyOnHand(warehouseId, parameter.ProductIds, parameter.IncludeAlternateInventory && !isPickup);

            // Each repository entry becomes a ProductInventory with only QtyOnHand set; its lists
            // stay empty and RequiresRealTimeInventory stays false.
            result.Inventories = warehouseQtyOnHands.ToDictionary(o => o.Key, o => new ProductInventory { QtyOnHand = o.Value });
            return result;
        }

        public DecrementInventoryResult DecrementInventory(DecrementInventoryParameter decrementInventoryParameter)
        {
            return new DecrementInventoryResult();
        }
    }
}
