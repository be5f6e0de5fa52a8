/*
 * Declares a factory that returns the inventory service without taking a name.
 */
namespace Jalnotec.Core.Plugins.Inventory
{
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IInventoryServiceFactory : ISingletonLifetime
    {
        IInventoryService GetInventoryService();
    }
}
