/*
 * Extends the Warehouse repository contract with a default-warehouse lookup, DTO listings, and
 * radius searches around a latitude and longitude scoped to a website id. The nearby count and the
 * nearby listing each have two overloads, and the longer overload adds an optional warehouse id to
 * exclude.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using System;
using System.Collections.Generic;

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
        /// Takes the same filter arguments as the count overloads plus startRow, lastRow and a sort
        /// string. One set of filters can therefore drive both a total and a page of results.
        /// </summary>
        IEnumerable<WarehouseDto> GetNearbyWarehouses(double latitude, double longitude, int radius, Guid websiteId, int startRow, int lastRow, string sort, bool? onlyPickupWarehouses);
        IEnumerable<WarehouseDto> GetNearbyWarehouses(double latitude, double longitude, int radius, Guid websiteId, int startRow, int lastRow, string sort, bool? onlyPickupWarehouses, Guid? excludeWarehouseId);
    }
}
