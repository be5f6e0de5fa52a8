/*
 * Pipe that fills a GetQtyOnHand result from the inventory service. It copies the inventory list
 * and the real-time flag from the service's GetInventoryResult onto the pipeline's result object.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Inventory.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Inventory.Results;

namespace Jalnotec.Plugins.Pipelines.Inventory.Pipes.GetQtyOnHand
{
    public sealed class GetInventory : IPipe<GetQtyOnHandParameter, GetQtyOnHandResult>
    {
        private readonly IInventoryServiceFactory inventoryServiceFactory;

        public GetInventory(IInventoryServiceFactory inventoryServiceFactory)
        {
            this.inventoryServiceFactory = inventoryServiceFactory;
        }

        public int Order
        {
            get
            {
                return 100;
            }
        }

        public GetQtyOnHandResult Execute(IUnitOfWork unitOfWork, GetQtyOnHandParameter parameter, GetQtyOnHandResult result)
        {
            // A service is requested from the factory on every Execute call.
            GetInventoryResult inventory = this.inventoryServiceFactory.GetInventoryService().GetInventory(parameter.GetInventoryParameter);
            // Both fields are overwritten, not merged, so any values already on the result are
            // replaced.
            result.Inventories = inventory.Inventories;
            result.RequiresRealTimeInventory = inventory.RequiresRealTimeInventory;
            return result;
        }
    }
}
