using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Inventory;

namespace Jalnotec.RealTimeInventory.Engines
{
    /// <summary>
    /// The engine that calls workflows for getting real-time inventory.
    /// </summary>
    /// <remarks>
    /// This class is hooked into <see cref="T:Jalnotec.Core.Interfaces.Dependency.IDependency" />.
    /// </remarks>
    public interface IRealTimeInventoryEngine : IDependency
    {
        /// <summary>
        /// Gets real-time inventory for the products named in the parameter.
        /// </summary>
        GetInventoryResult GetInventoryResult(GetInventoryParameter getInventoryParameter);

        /// <summary>
        /// Gets real-time inventory for the contents of a cart.
        /// </summary>
        GetCartInventoryResult GetCartInventoryResult(GetCartInventoryParameter getInventoryParameter);
    }
}
