/*
 * Declares the inventory plugin contract: reading inventory and decrementing it, each with its own
 * parameter and result type.
 */
namespace Jalnotec.Core.Plugins.Inventory
{
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IInventoryService : ITransientLifetime, IExtension
    {
        GetInventoryResult GetInventory(GetInventoryParameter getInventoryParameter);

        DecrementInventoryResult DecrementInventory(DecrementInventoryParameter decrementInventoryParameter);
    }
}
