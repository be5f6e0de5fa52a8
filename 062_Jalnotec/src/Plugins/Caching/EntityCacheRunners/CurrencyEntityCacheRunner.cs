/*
 * Reads all currencies, with their website links and rates, in one untracked query and converts
 * them to DTOs for the entity cache.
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

    public class CurrencyEntityCacheRunner : IEntityCacheRunner<CurrencyDto>
    {
        public CurrencyEntityCacheRunner(IEntityCacheRunnerHelper entityCacheRunnerHelper)
        {
            this.EntityCacheRunnerHelper = entityCacheRunnerHelper;
        }

        public IEntityCacheRunnerHelper EntityCacheRunnerHelper { get; }

        public IEnumerable<CurrencyDto> GetList()
        {
            using (var dataProvider = this.EntityCacheRunnerHelper.GetDataProvider())
            {
                var repository = DependencyLocator.Current.GetInstance<IRepository<Currency>>();
                // The repository from the service locator reads through whatever provider is
                // assigned here, so this assignment must come before GetTableAsNoTracking.
                repository.DataProvider = dataProvider;

                // Lazy loading is off on this provider, so the two Includes are what load
                // WebsiteCurrencies and CurrencyRates before the DTO copies them.
                return repository.GetTableAsNoTracking().Include(o => o.WebsiteCurrencies).Include(o => o.CurrencyRates).AsEnumerable()
                    .Select(o => new CurrencyDto(o)).ToList();
            }
        }
    }
}
