/*
 * Reads all languages together with their website links and maps them to DTOs for the entity
 * cache, using one untracked query per call.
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

    public class LanguageEntityCacheRunner : IEntityCacheRunner<LanguageDto>
    {
        public LanguageEntityCacheRunner(IEntityCacheRunnerHelper entityCacheRunnerHelper)
        {
            this.EntityCacheRunnerHelper = entityCacheRunnerHelper;
        }

        public IEntityCacheRunnerHelper EntityCacheRunnerHelper { get; }

        public IEnumerable<LanguageDto> GetList()
        {
            using (var dataProvider = this.EntityCacheRunnerHelper.GetDataProvider())
            {
                var repository = DependencyLocator.Current.GetInstance<IRepository<Language>>();
                repository.DataProvider = dataProvider;

                // Include pulls WebsiteLanguages into the same query; without it the collection
                // would stay unloaded, because the helper's provider turns lazy loading off.
                return repository.GetTableAsNoTracking().Include(o => o.WebsiteLanguages).AsEnumerable()
                    .Select(o => new LanguageDto(o)).ToList();
            }
        }
    }
}
