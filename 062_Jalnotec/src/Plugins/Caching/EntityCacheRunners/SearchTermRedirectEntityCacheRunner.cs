/*
 * Loads only the search term redirects that are active at the current time and maps them to DTOs
 * for the entity cache.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Plugins.Caching.EntityCacheRunners
{
    using Jalnotec.Core.Plugins.Caching;
    using Jalnotec.Common.Dependencies;

    public class SearchTermRedirectEntityCacheRunner : IEntityCacheRunner<SearchTermRedirectDto>
    {
        public SearchTermRedirectEntityCacheRunner(IEntityCacheRunnerHelper entityCacheRunnerHelper)
        {
            this.EntityCacheRunnerHelper = entityCacheRunnerHelper;
        }

        public IEntityCacheRunnerHelper EntityCacheRunnerHelper { get; }

        public IEnumerable<SearchTermRedirectDto> GetList()
        {
            using (var dataProvider = this.EntityCacheRunnerHelper.GetDataProvider())
            {
                var repository = DependencyLocator.Current.GetInstance<IRepository<SearchTermRedirect>>();
                repository.DataProvider = dataProvider;

                // A redirect is active when ActivateOn is at or before now and DeactivateOn is
                // unset or later than now. With now at noon, a row that deactivates at noon is
                // excluded and a row that activates at noon is included. The filter comes before
                // AsEnumerable, so it is part of the query.
                return repository.GetTableAsNoTracking()
                    .Where(o => o.ActivateOn <= DateTimeProvider.Current.Now && (o.DeactivateOn == null || o.DeactivateOn > DateTimeProvider.Current.Now)).AsEnumerable()
                    .Select(o => new SearchTermRedirectDto(o)).ToList();
            }
        }
    }
}
