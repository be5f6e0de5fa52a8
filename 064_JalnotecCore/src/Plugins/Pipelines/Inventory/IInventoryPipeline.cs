/*
 * Declares a singleton-lifetime inventory pipeline that reads and decrements quantity on hand,
 * each call taking a parameter object and returning a result object.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines.Inventory.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Inventory.Results;

namespace Jalnotec.Core.Plugins.Pipelines.Inventory
{
    public interface IInventoryPipeline : ISingletonLifetime
    {
        GetQtyOnHandResult GetQtyOnHand(GetQtyOnHandParameter getQtyOnHandParameter);

        DecrementQtyOnHandResult DecrementQtyOnHand(DecrementQtyOnHandParameter decrementQtyOnHandParameter);
    }
}
