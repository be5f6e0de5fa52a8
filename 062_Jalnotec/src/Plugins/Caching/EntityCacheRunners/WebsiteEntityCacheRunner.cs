/*
 * Loads every website row and returns the rows as a list of DTOs for the entity cache, reading
 * through a provider that is made and disposed within the call.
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

    public class WebsiteEntityCacheRunner : IEntityCacheRunner<WebsiteDto>
    {
        public WebsiteEntityCacheRunner(IEntityCacheRunnerHelper entityCacheRunnerHelper)
        {
            this.EntityCacheRunnerHelper = entityCacheRunnerHelper;
        }

        public IEntityCacheRunnerHelper EntityCacheRunnerHelper { get; }

        public IEnumerable<WebsiteDto> GetList()
        {
            using (var dataProvider = this.EntityCacheRunnerHelper.GetDataProvider())
            {
                var repository = DependencyLocator.Current.GetInstance<IRepository<Website>>();
                repository.DataProvider = dataProvider;

                // Only the website rows themselves are fetched; related collections stay unloaded,
                // because there is no Include and lazy loading is off.
                return repository.GetTableAsNoTracking().AsEnumerable()
                    .Select(o => new WebsiteDto(o)).ToList();
            }
        }
    }
}
