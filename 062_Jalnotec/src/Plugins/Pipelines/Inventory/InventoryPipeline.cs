/*
 * Exposes the inventory operations as pipelines. Each method hands its parameter and a freshly
 * created result to the pipe assembly factory, which works through the pipes for that parameter
 * and result pair, such as GetInventory and DecrementInventory, and returns the result they fill.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Inventory;
using Jalnotec.Core.Plugins.Pipelines.Inventory.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Inventory.Results;

namespace Jalnotec.Plugins.Pipelines.Inventory
{
    public sealed class InventoryPipeline : IInventoryPipeline, ISingletonLifetime
    {
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;

        public InventoryPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public GetQtyOnHandResult GetQtyOnHand(GetQtyOnHandParameter parameter)
        {
            // A new result per call keeps this singleton free of per-request state.
            return pipeAssemblyFactory.ExecutePipeline<GetQtyOnHandParameter, GetQtyOnHandResult>(parameter, new GetQtyOnHandResult());
        }

        public DecrementQtyOnHandResult DecrementQtyOnHand(DecrementQtyOnHandParameter parameter)
        {
            return pipeAssemblyFactory.ExecutePipeline<DecrementQtyOnHandParameter, DecrementQtyOnHandResult>(parameter, new DecrementQtyOnHandResult());
        }
    }
}
