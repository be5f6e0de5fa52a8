/*
 * Reads the safety stock of each inventory-tracked styled child of the parent in every warehouse
 * and caches it per request under "ChildLowStockQty", keyed by a product id and warehouse id pair.
 * It queries the product warehouse table directly rather than using StyledChildren, so restricted
 * ids are excluded inside the query. Nothing is done when availability is excluded.
 */
using System.Linq;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.PopulateProductStyles
{
	public sealed class CacheLowStockQuantities : IPipe<PopulateProductStylesParameter, PopulateProductStylesResult>
    {
        public int Order => 600;

        public PopulateProductStylesResult Execute(IUnitOfWork unitOfWork, PopulateProductStylesParameter parameter, PopulateProductStylesResult result)
        {
            if (parameter.ExcludeAvailability)
            {
                return result;
            }

            var parentProductId = parameter.ParentProductDto.Id;
            var childLowStockQuery = unitOfWork.GetRepository<ProductWarehouse>().GetTableAsNoTracking()
                .Where(o => o.Product.StyleParentId == parentProductId)
                .Where(o => o.Product.TrackInventory)
                .WhereNotContains(o => o.ProductId, result.RestrictedStyledChildrenIds)
                .Select(o => new
                {
                    o.ProductId,
                    o.WarehouseId,
                    o.SafetyStock
                });

            // Each product and warehouse pair gets one entry, so the safety stock of product A in
            // warehouse W is found under the pair (A, W); ToDictionary throws if the query returns
            // the same pair twice.
            var childLowStockQty = childLowStockQuery.ToDictionary(o => new System.Collections.Generic.KeyValuePair<System.Guid, System.Guid>(o.ProductId, o.WarehouseId), o => o.SafetyStock);

            parameter.PerRequestCacheManager.Add("ChildLowStockQty", childLowStockQty);
            return result;
        }
    }
}
