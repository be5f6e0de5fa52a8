/*
 * Serves search boosts from the entity cache instead of the database, as SearchBoostDto values
 * chosen by the type arguments.
 */
namespace Jalnotec.Data.Repositories
{
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Repositories.Interfaces;

    public class SearchBoostRepository : Repository<SearchBoost>, ISearchBoostRepository
    {
        /// <summary>
        /// Supplied through the constructor and used as the only source for GetCachedSearchBoosts.
        /// </summary>
        private readonly IEntityCacheManager entityCacheManager;

        public SearchBoostRepository(IEntityCacheManager entityCacheManager)
        {
            this.entityCacheManager = entityCacheManager;
        }

        public IEnumerable<ISearchBoost> GetCachedSearchBoosts()
        {
            return this.entityCacheManager.GetEntityListCacheValue<SearchBoost, SearchBoostDto>();
        }
    }
}
