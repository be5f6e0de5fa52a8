/*
 * Warehouse repository contract with default-warehouse and cached lookups, plus a geographic
 * search around a latitude and longitude within an integer radius on one website. The nearby
 * search comes as count and paged-list pairs. Each pair has an overload that adds a nullable
 * warehouse Guid to exclude.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IWarehouseRepository : IRepository<Warehouse>
    {
        Warehouse GetDefault();

        WarehouseDto GetCachedDefault();

        IEnumerable<WarehouseDto> GetCachedWarehouses();

        int GetNearbyWarehousesCount(double latitude, double longitude, int radius, Guid websiteId, bool? onlyPickupWarehouses);

        int GetNearbyWarehousesCount(double latitude, double longitude, int radius, Guid websiteId, bool? onlyPickupWarehouses, Guid? excludeWarehouseId);

        /// <summary>
        /// startRow and lastRow bound the returned page and sort is passed as a string. The count
        /// overloads take the same filters without these three.
        /// </summary>
        IEnumerable<WarehouseDto> GetNearbyWarehouses(double latitude, double longitude, int radius, Guid websiteId, int startRow, int lastRow, string sort, bool? onlyPickupWarehouses);

        IEnumerable<WarehouseDto> GetNearbyWarehouses(double latitude, double longitude, int radius, Guid websiteId, int startRow, int lastRow, string sort, bool? onlyPickupWarehouses, Guid? excludeWarehouseId);
    }
}
