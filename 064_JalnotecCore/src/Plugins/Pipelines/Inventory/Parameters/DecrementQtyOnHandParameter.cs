/*
 * Pipe parameter wrapping a DecrementInventoryParameter; the property is null until assigned.
 */
using Jalnotec.Core.Plugins.Inventory;

namespace Jalnotec.Core.Plugins.Pipelines.Inventory.Parameters
{
    public class DecrementQtyOnHandParameter : PipeParameterBase
    {
        public DecrementInventoryParameter DecrementInventoryParameter { get; set; }
    }
}
