/*
 * Declares reading the quantity on hand for a product and decrementing it by product id, each
 * optionally limited to a warehouse id.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Inventory
{
    public interface IInventoryProvider : IDependency
    {
        decimal GetQtyOnHand(Product product, Guid? warehouseId = null);

        void DecrementQtyOnHand(decimal qtyToDecrement, Guid productId, Guid? warehouseId = null);
    }
}
