/*
 * ProductWarehouse repository contract that reports quantity on hand for one warehouse as a
 * dictionary from product Guid to decimal.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IProductWarehouseRepository : IRepository<ProductWarehouse>
    {
        IDictionary<Guid, decimal> GetQtyOnHand(Guid warehouseId, ICollection<Guid> productIds, bool includeAlternateInventory);

        /// <summary>
        /// This overload works from a variant parent Guid, limited to the given child Guids. Both
        /// overloads take the alternate-inventory flag.
        /// </summary>
        IDictionary<Guid, decimal> GetQtyOnHand(Guid warehouseId, Guid variantParentId, ICollection<Guid> restrictedVariantChildrenIds, bool includeAlternateInventory);
    }
}
