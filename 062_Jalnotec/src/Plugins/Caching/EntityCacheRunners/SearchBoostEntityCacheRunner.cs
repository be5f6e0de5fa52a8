/*
 * Loads every search boost row and maps each one to a DTO for the entity cache.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Plugins.Caching.EntityCacheRunners
{
    using Jalnotec.Core.Plugins.Caching;
    using Jalnotec.Common.Dependencies;

    public class SearchBoostEntityCacheRunner : IEntityCacheRunner<SearchBoostDto>
    {
        public SearchBoostEntityCacheRunner(IEntityCacheRunnerHelper entityCacheRunnerHelper)
        {
            this.EntityCacheRunnerHelper = entityCacheRunnerHelper;
        }

        public IEntityCacheRunnerHelper EntityCacheRunnerHelper { get; }

        public IEnumerable<SearchBoostDto> GetList()
        {
            using (var dataProvider = this.EntityCacheRunnerHelper.GetDataProvider())
            {
                // The repository instance comes from the global service locator rather than the
                // constructor, and the next line points it at this call's provider.
                var repository = DependencyLocator.Current.GetInstance<IRepository<SearchBoost>>();
                repository.DataProvider = dataProvider;

                // ToList materializes the results inside the using block; returning the lazy
                // sequence instead would enumerate it after the provider is disposed.
                return repository.GetTableAsNoTracking().AsEnumerable()
                    .Select(o => new SearchBoostDto(o)).ToList();
            }
        }
    }
}
