/*
 * Reports quantity on hand per product for one warehouse, optionally widened to that warehouse's
 * alternate warehouses. Both public overloads build an untracked ProductWarehouse query narrowed
 * to a set of products, either by explicit ids or by variant parent. They hand that query to the
 * private overload, which adds the inventory-tracking and warehouse filters and totals the rows
 * per product.
 */
namespace Jalnotec.Data.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;

    public class ProductWarehouseRepository : Repository<ProductWarehouse>, IProductWarehouseRepository
    {
        public IDictionary<Guid, decimal> GetQtyOnHand(Guid warehouseId, ICollection<Guid> productIds, bool includeAlternateInventory)
        {
            // An empty dictionary is returned without querying when IsNullOrEmpty holds for
            // productIds.
            if (productIds.IsNullOrEmpty())
            {
                return new Dictionary<Guid, decimal>();
            }

            IQueryable<ProductWarehouse> qtyOnHandQuery = GetTableAsNoTracking();

            qtyOnHandQuery = qtyOnHandQuery.Where(o => productIds.Contains(o.ProductId));

            return GetQtyOnHand(qtyOnHandQuery, warehouseId, includeAlternateInventory);
        }

        public IDictionary<Guid, decimal> GetQtyOnHand(Guid warehouseId, Guid variantParentId, ICollection<Guid> restrictedVariantChildrenIds, bool includeAlternateInventory)
        {
            IQueryable<ProductWarehouse> qtyOnHandQuery = GetTableAsNoTracking();

            // Selects every variant child of the parent, then passes the restricted child ids to
            // WhereNotContains on ProductId.
            qtyOnHandQuery = qtyOnHandQuery.Where(o => o.Product.StyleParentId == variantParentId);

            qtyOnHandQuery = qtyOnHandQuery.WhereNotContains(o => o.ProductId, restrictedVariantChildrenIds);

            return GetQtyOnHand(qtyOnHandQuery, warehouseId, includeAlternateInventory);
        }

        private IDictionary<Guid, decimal> GetQtyOnHand(IQueryable<ProductWarehouse> qtyOnHandQuery, Guid warehouseId, bool includeAlternateInventory)
        {
            // Products that do not track inventory are dropped here, so they are missing from the
            // result rather than mapped to zero.
            qtyOnHandQuery = qtyOnHandQuery.Where(o => o.Product.TrackInventory);

            if (includeAlternateInventory)
            {
                // Kept as a query rather than a list, so the alternate-warehouse lookup is
                // composed into the main query.
                IQueryable<Guid> warehouseIdList = DataProvider.LinqQueryAsNoTracking<Warehouse>()
                    .Where(o => o.Id == warehouseId)
                    .SelectMany(o => o.AlternateWarehouses)
                    .Select(o => o.Id);

                qtyOnHandQuery = qtyOnHandQuery.Where(o => o.WarehouseId == warehouseId || warehouseIdList.Contains(o.WarehouseId));
            }
            else
            {
                qtyOnHandQuery = qtyOnHandQuery.Where(o => o.WarehouseId == warehouseId);
            }

            // Only three columns are projected before AsEnumerable, and grouping and summing run
            // in memory. A product with 10 available and 2 on order in the main warehouse, plus 5
            // and 0 in an alternate, gets 13.
            return qtyOnHandQuery.Select(o => new
            {
                o.ProductId,
                o.ErpQtyAvailable,
                o.QtyOnOrder
            }).AsEnumerable()
                .GroupBy(o => o.ProductId, o => o)
                .Select(o => new
                {
                    ProductId = o.Key,
                    QtyOnHand = o.Sum(i => i.ErpQtyAvailable - i.QtyOnOrder)
                }).ToDictionary(o => o.ProductId, o => o.QtyOnHand);
        }
    }
}
