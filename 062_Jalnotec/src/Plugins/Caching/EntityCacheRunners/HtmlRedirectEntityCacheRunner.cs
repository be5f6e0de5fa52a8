/*
 * Loads every HTML redirect row, unfiltered, and returns the rows as a list of DTOs for the entity
 * cache. The data provider and repository live only for one GetList call.
 */
using System.Collections.Generic;
using System.Data.Entity;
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

    public class HtmlRedirectEntityCacheRunner : IEntityCacheRunner<HtmlRedirectDto>
    {
        public HtmlRedirectEntityCacheRunner(IEntityCacheRunnerHelper entityCacheRunnerHelper)
        {
            this.EntityCacheRunnerHelper = entityCacheRunnerHelper;
        }

        public IEntityCacheRunnerHelper EntityCacheRunnerHelper { get; }

        public IEnumerable<HtmlRedirectDto> GetList()
        {
            // The provider is disposed at the end of this block, which is why the query must be
            // fully materialized before the method returns.
            using (var dataProvider = this.EntityCacheRunnerHelper.GetDataProvider())
            {
                var repository = DependencyLocator.Current.GetInstance<IRepository<HtmlRedirect>>();
                repository.DataProvider = dataProvider;

                // No related entities are loaded for HtmlRedirect, because there is no Include and
                // lazy loading is off on this provider.
                return repository.GetTableAsNoTracking().AsEnumerable()
                    .Select(o => new HtmlRedirectDto(o)).ToList();
            }
        }
    }
}
