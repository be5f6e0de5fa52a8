/*
 * Copies custom property values onto the warehouse DTOs already on the result. Its order of 900 is
 * higher than that of GetWarehouses (700), which sets WarehouseDtos. When custom properties are
 * not requested, or the DTO list is null or empty, it goes straight to the next handler. Otherwise
 * it reads the matching warehouse entities with their custom properties in one untracked query and
 * copies each warehouse's name/value pairs onto its DTO.
 */
using System;
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Catalog.Services.Handlers.GetWarehouseCollectionHandler
{
    [DependencyName(nameof(CopyCustomPropertiesToResult))]
    public sealed class CopyCustomPropertiesToResult : HandlerBase<GetWarehouseCollectionParameter, GetWarehouseCollectionResult>
    {
        public override int Order => 900;

        public override GetWarehouseCollectionResult Execute(IUnitOfWork unitOfWork, GetWarehouseCollectionParameter parameter, GetWarehouseCollectionResult result)
        {
            if (!parameter.GetCustomProperties || result.WarehouseDtos == null || result.WarehouseDtos.Count == 0)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Only the IDs of the DTOs already on the result are used, so only warehouses on the
            // current page are read back.
            var warehouseIds = result.WarehouseDtos.Select(o => o.Id);
            var warehouses = unitOfWork.GetRepository<Warehouse>().GetTableAsNoTracking()
                .WhereContains(o => o.Id, warehouseIds)
                .Include(o => o.CustomProperties);
            foreach (var warehouse in warehouses)
            {
                // ToDictionary throws if one warehouse has two custom properties with the same
                // name. Single throws unless exactly one DTO carries this warehouse's ID.
                HandlerBase.CopyCustomPropertiesToResult(typeof(Warehouse), warehouse.CustomProperties.ToDictionary(o => o.Name, o => o.Value), result.WarehouseDtos.Single(o => o.Id == warehouse.Id), null);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
