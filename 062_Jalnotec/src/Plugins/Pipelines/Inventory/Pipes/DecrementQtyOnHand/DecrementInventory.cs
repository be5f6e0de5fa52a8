/*
 * Pipe that decrements stock during a DecrementQtyOnHand pipeline run by passing the nested
 * DecrementInventoryParameter to the inventory service.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Inventory.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Inventory.Results;

namespace Jalnotec.Plugins.Pipelines.Inventory.Pipes.DecrementQtyOnHand
{
    public sealed class DecrementInventory : IPipe<DecrementQtyOnHandParameter, DecrementQtyOnHandResult>
    {
        private readonly IInventoryServiceFactory inventoryServiceFactory;

        public DecrementInventory(IInventoryServiceFactory inventoryServiceFactory)
        {
            this.inventoryServiceFactory = inventoryServiceFactory;
        }

        /// <summary>
        /// Ordering value for this pipe in its pipeline; GetInventory uses the same value 100 in
        /// its own pipeline.
        /// </summary>
        public int Order
        {
            get
            {
                return 100;
            }
        }

        public DecrementQtyOnHandResult Execute(IUnitOfWork unitOfWork, DecrementQtyOnHandParameter parameter, DecrementQtyOnHandResult result)
        {
            // The service is fetched from the factory on each call, and whatever it returns is
            // dropped, so the result passes on unchanged.
            this.inventoryServiceFactory.GetInventoryService().DecrementInventory(parameter.DecrementInventoryParameter);
            return result;
        }
    }
}
