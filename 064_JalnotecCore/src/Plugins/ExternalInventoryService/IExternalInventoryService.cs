/*
 * Declares an external inventory source that answers both product inventory requests and
 * whole-cart inventory requests. It reuses the parameter and result types from the Inventory
 * plugin namespace.
 */
namespace Jalnotec.Core.Plugins.ExternalInventoryService
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Inventory;

    public interface IExternalInventoryService : IMultiInstanceDependency, IExtension
    {
        GetInventoryResult GetInventory(GetInventoryParameter productInventoryParameter);

        GetCartInventoryResult GetCartInventory(GetCartInventoryParameter cartInventoryParameter);
    }
}
