/*
 * Loads every bill-to address field row from the database and wraps each in a DTO, producing the
 * list the entity cache stores for this type.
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

    public class BillToAddressFieldEntityCacheRunner : IEntityCacheRunner<BillToAddressFieldDto>
    {
        public BillToAddressFieldEntityCacheRunner(IEntityCacheRunnerHelper entityCacheRunnerHelper)
        {
            this.EntityCacheRunnerHelper = entityCacheRunnerHelper;
        }

        public IEntityCacheRunnerHelper EntityCacheRunnerHelper { get; }

        public IEnumerable<BillToAddressFieldDto> GetList()
        {
            // The helper makes a new data provider with proxies, lazy loading and change tracking
            // switched off; the using block disposes it when the method returns.
            using (var dataProvider = this.EntityCacheRunnerHelper.GetDataProvider())
            {
                var repository = DependencyLocator.Current.GetInstance<IRepository<BillToAddressField>>();
                repository.DataProvider = dataProvider;

                // ToList runs the query and the DTO mapping while the provider is still open, and
                // AsEnumerable makes the DTO constructor run in memory rather than inside the
                // query.
                return repository.GetTableAsNoTracking().AsEnumerable()
                    .Select(o => new BillToAddressFieldDto(o)).ToList();
            }
        }
    }
}
