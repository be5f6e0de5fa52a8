/*
 * Reads all ship-to address field rows and wraps each in a DTO, giving the entity cache its list
 * for this type.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Plugins.Caching.EntityCacheRunners
{
    using Jalnotec.Core.Plugins.Caching;
    using Jalnotec.Common.Dependencies;

    public class ShipToAddressFieldEntityCacheRunner : IEntityCacheRunner<ShipToAddressFieldDto>
    {
        public ShipToAddressFieldEntityCacheRunner(IEntityCacheRunnerHelper entityCacheRunnerHelper)
        {
            this.EntityCacheRunnerHelper = entityCacheRunnerHelper;
        }

        public IEntityCacheRunnerHelper EntityCacheRunnerHelper { get; }

        public IEnumerable<ShipToAddressFieldDto> GetList()
        {
            // GetDataProvider returns a new provider with tracking, proxies and lazy loading off,
            // which suits a one-time read of the whole table.
            using (var dataProvider = this.EntityCacheRunnerHelper.GetDataProvider())
            {
                var repository = DependencyLocator.Current.GetInstance<IRepository<ShipToAddressField>>();
                repository.DataProvider = dataProvider;

                // No filter is applied, so the cached list holds every row in the table.
                return repository.GetTableAsNoTracking().AsEnumerable()
                    .Select(o => new ShipToAddressFieldDto(o)).ToList();
            }
        }
    }
}
