/*
 * Declares an inventory contract, marked Obsolete in favour of IInventoryPipeline, that reads
 * quantity on hand and decrements it for a product and an optional warehouse.
 */
namespace Jalnotec.Core.Plugins.Inventory
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;

    [Obsolete("Use IInventoryPipeline instead.")]
    public interface IInventoryProvider : IDependency, IExtension
    {
        /// <summary>
        /// By default warehouseId is null and includeAlternateInventory is true.
        /// </summary>
        decimal GetQtyOnHand(Product product, Guid? warehouseId = null, bool includeAlternateInventory = true);

        void DecrementQtyOnHand(decimal qtyToDecrement, Guid productId, Guid? warehouseId = null);
    }
}
