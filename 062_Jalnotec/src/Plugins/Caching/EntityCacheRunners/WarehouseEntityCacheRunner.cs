/*
 * Loads all warehouses with their country and alternate warehouses, plus the country of each
 * alternate, and maps them to DTOs for the entity cache.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Plugins.Caching.EntityCacheRunners
{
    using Jalnotec.Core.Plugins.Caching;
    using Jalnotec.Common.Dependencies;

    public class WarehouseEntityCacheRunner : IEntityCacheRunner<WarehouseDto>
    {
        public WarehouseEntityCacheRunner(IEntityCacheRunnerHelper entityCacheRunnerHelper)
        {
            this.EntityCacheRunnerHelper = entityCacheRunnerHelper;
        }

        public IEntityCacheRunnerHelper EntityCacheRunnerHelper { get; }

        public IEnumerable<WarehouseDto> GetList()
        {
            using (var dataProvider = this.EntityCacheRunnerHelper.GetDataProvider())
            {
                var repository = DependencyLocator.Current.GetInstance<IRepository<Warehouse>>();
                repository.DataProvider = dataProvider;

                // Lazy loading is off, so these Includes decide which related data the DTO can
                // see: Country, AlternateWarehouses, and, through ThenInclude, each alternate's
                // Country. The second DTO argument is true for every row.
                return repository.GetTableAsNoTracking().Include(o => o.Country).Include(o => o.AlternateWarehouses).ThenInclude(o => o.Country).AsEnumerable()
                    .Select(o => new WarehouseDto(o, true)).ToList();
            }
        }
    }
}
