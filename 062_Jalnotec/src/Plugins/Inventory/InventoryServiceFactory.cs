/*
 * Picks the inventory service implementation named by the InventoryService setting and resolves it
 * from the dependency locator.
 */
namespace Jalnotec.Plugins.Inventory
{
  using Jalnotec.Common.Dependencies;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Plugins.Inventory;
  using Jalnotec.Core.SystemSetting.Groups.Catalog;

  public class InventoryServiceFactory : IInventoryServiceFactory, ISingletonLifetime
  {
    protected readonly IDependencyLocator DependencyLocator;
    protected readonly InventorySettings InventorySettings;

    public InventoryServiceFactory(IDependencyLocator dependencyLocator, InventorySettings inventorySettings)
    {
      this.DependencyLocator = dependencyLocator;
      this.InventorySettings = inventorySettings;
    }

    public IInventoryService GetInventoryService()
    {
      // The setting is read at each call rather than at construction, so this singleton follows
      // whatever value the settings object returns at that moment.
      return this.DependencyLocator.GetInstance<IInventoryService>(this.InventorySettings.InventoryService);
    }
  }
}
