/*
 * Serves warehouse data in two ways. Active warehouses and the default one come from the entity
 * cache as WarehouseDto objects, while nearby-warehouse counts and paged lists come from the
 * GetWarehousesCount and GetWarehouses stored procedures. Time filtering uses
 * DateTimeProvider.Current.Now, which is passed to the procedures as a parameter. Before the paged
 * list is fetched, the sort text is checked against a fixed set of field names and directions.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Linq;

using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Data.Repositories
{
    public class WarehouseRepository : Repository<Warehouse>, IWarehouseRepository
    {
        protected readonly IEntityCacheManager EntityCacheManager;
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;

        /// <summary>
        /// Comma-separated names accepted as the sort field by ValidateSortParameter: the listed
        /// WarehouseDto property names plus the literal Distance.
        /// </summary>
        private readonly string warehouseSortingFields =
            $"{nameof(WarehouseDto.Name)},{nameof(WarehouseDto.Description)},{nameof(WarehouseDto.Address1)}," +
            $"{nameof(WarehouseDto.Address2)},{nameof(WarehouseDto.City)},{nameof(WarehouseDto.State)},{nameof(WarehouseDto.PostalCode)}," +
            $"{nameof(WarehouseDto.ContactName)},{nameof(WarehouseDto.Phone)},{nameof(WarehouseDto.ShipSite)},{nameof(WarehouseDto.DeactivateOn)}," +
            $"{nameof(WarehouseDto.IsDefault)},{nameof(WarehouseDto.Longitude)},{nameof(WarehouseDto.Latitude)},{nameof(WarehouseDto.AllowPickup)},{"Distance"}";

        public WarehouseRepository(IEntityCacheManager entityCacheManager, IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.EntityCacheManager = entityCacheManager;
            this.UnitOfWorkFactory = unitOfWorkFactory;
        }

        /// <summary>
        /// Finds the default in the cache, then loads the full entity by its Id; returns null when
        /// no active cached warehouse is flagged as default.
        /// </summary>
        public Warehouse GetDefault()
        {
            var cachedDefault = this.GetCachedDefault();

            return cachedDefault == null ? null : this.Get(cachedDefault.Id);
        }

        public WarehouseDto GetCachedDefault()
        {
            return this.GetDefaultWarehouse(this.GetCachedWarehouses());
        }

        public IEnumerable<WarehouseDto> GetCachedWarehouses()
        {
            var now = DateTimeProvider.Current.Now;
            // now is captured once per call, but the lazy Where runs only when the result is
            // enumerated, keeping warehouses whose DeactivateOn is unset or later than now.
            var warehouseQuery =
                this.EntityCacheManager.GetEntityListCacheValue<Warehouse, WarehouseDto>()
                    .Where(o => !o.DeactivateOn.HasValue || now < o.DeactivateOn.Value);

            return warehouseQuery;
        }

        /// <summary>
        /// Overridable; the base version takes the first cached warehouse with IsDefault set, in
        /// cache order.
        /// </summary>
        protected virtual WarehouseDto GetDefaultWarehouse(IEnumerable<WarehouseDto> warehouseQuery)
        {
            return warehouseQuery.FirstOrDefault(w => w.IsDefault);
        }

        public int GetNearbyWarehousesCount(double latitude, double longitude, int radius, Guid websiteId, bool? onlyPickupWarehouses)
        {
            return this.GetNearbyWarehousesCount(latitude, longitude, radius, websiteId, onlyPickupWarehouses, null);
        }

        /// <summary>
        /// Hands the coordinates, radius, website, pickup flag, exclusion and current time to
        /// GetWarehousesCount as parameters, and reads the count from the first column of the first
        /// row.
        /// </summary>
        public int GetNearbyWarehousesCount(double latitude, double longitude, int radius, Guid websiteId, bool? onlyPickupWarehouses, Guid? excludeWarehouseId)
        {
            var parameters = new Collection<System.Data.IDbDataParameter>
                                 {
                                     new SqlParameter("websiteId", websiteId), new SqlParameter("latitude", latitude),
                                     new SqlParameter("longitude", longitude), new SqlParameter("radius", radius),
                                     new SqlParameter("now", DateTimeProvider.Current.Now),
                                     new SqlParameter("onlyPickupWarehouses", onlyPickupWarehouses),
                                     new SqlParameter("excludeWarehouseId", excludeWarehouseId)
                                 };

            // Assigned inside the reader callback, so it stays 0 if the callback never runs.
            var count = 0;

            this.DataProvider
                .SqlExecuteStoredProcedure(
                    "GetWarehousesCount",
                    reader =>
                        {
                            reader.Read();
                            count = reader.GetInt32(0);
                        },
                    parameters);

            return count;
        }

        public IEnumerable<WarehouseDto> GetNearbyWarehouses(
            double latitude,
            double longitude,
            int radius,
            Guid websiteId,
            int startRow,
            int lastRow,
            string sort,
            bool? onlyPickupWarehouses)
        {
            return this.GetNearbyWarehouses(latitude, longitude, radius, websiteId, startRow, lastRow, sort, onlyPickupWarehouses, null);
        }

        public IEnumerable<WarehouseDto> GetNearbyWarehouses(
            double latitude,
            double longitude,
            int radius,
            Guid websiteId,
            int startRow,
            int lastRow,
            string sort,
            bool? onlyPickupWarehouses,
            Guid? excludeWarehouseId)
        {
            // Validation comes before any database call, so an invalid sort throws
            // ArgumentException and no procedure runs.
            this.ValidateSortParameter(sort);

            var parameters = new Collection<System.Data.IDbDataParameter>
                                 {
                                     new SqlParameter("WebsiteId", websiteId), new SqlParameter("Latitude", latitude),
                                     new SqlParameter("Longitude", longitude), new SqlParameter("Radius", radius),
                                     new SqlParameter("StartRow", startRow), new SqlParameter("LastRow", lastRow),
                                     new SqlParameter("Sort", sort), new SqlParameter("Now", DateTimeProvider.Current.Now),
                                     new SqlParameter("OnlyPickupWarehouses", onlyPickupWarehouses), new SqlParameter("ExcludeWarehouseId", excludeWarehouseId)
                                 };

            // Starts empty so an empty sequence is returned if the callback never runs; ToArray
            // materializes the rows while the reader is still open.
            IEnumerable<WarehouseDto> warehouseDtos = Enumerable.Empty<WarehouseDto>();

            this.DataProvider
                .SqlExecuteStoredProcedure(
                    "GetWarehouses",
                    reader =>
                        {
                            warehouseDtos = this.DataProvider.CopyFromDbDataReader<WarehouseDto>(reader).ToArray();
                        },
                    parameters);

            return warehouseDtos;
        }

        /// <summary>
        /// Accepts "Field" or "Field Direction", split on single spaces, matching both words
        /// case-insensitively. Example: "city DESC" passes, "City up" fails on the direction and
        /// "Zip asc" fails on the field name.
        /// </summary>
        private void ValidateSortParameter(string sort)
        {
            var warehouseSortingFieldCollection = this.warehouseSortingFields.Split(',');

            var sortDetails = sort.Split(' ');

            // Checked first, so "Name asc extra" fails on word count before the field name is
            // examined.
            if (sortDetails.Length > 2)
            {
                throw new ArgumentException("Sort parameter contains more than 2 words.");
            }

            if (sortDetails.Length == 2 && !new List<string> { "asc", "desc" }.Any(o => string.Equals(o, sortDetails[1], StringComparison.InvariantCultureIgnoreCase)))
            {
                throw new ArgumentException("Sort parameter contains wrong sorting type.");
            }

            // An empty sort splits into one empty word and fails here; a bad field paired with a
            // bad direction reports the direction instead.
            if (!warehouseSortingFieldCollection.Any(o => string.Equals(o, sortDetails[0], StringComparison.InvariantCultureIgnoreCase)))
            {
                throw new ArgumentException("Sort parameter contains wrong field name.");
            }
        }
    }
}
