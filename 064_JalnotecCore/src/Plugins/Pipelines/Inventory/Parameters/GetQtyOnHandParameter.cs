/*
 * Pipe parameter wrapping a GetInventoryParameter plus a real-time inventory flag.
 */
using Jalnotec.Core.Plugins.Inventory;

namespace Jalnotec.Core.Plugins.Pipelines.Inventory.Parameters
{
    public class GetQtyOnHandParameter : PipeParameterBase
    {
        /// <summary>
        /// Parameterless construction leaves PerformRealTimeInventory true; only an explicit false
        /// turns it off.
        /// </summary>
        public GetQtyOnHandParameter(bool performRealTimeInventory = true)
        {
            PerformRealTimeInventory = performRealTimeInventory;
        }

        public GetInventoryParameter GetInventoryParameter { get; set; }

        public bool PerformRealTimeInventory { get; set; }
    }
}
