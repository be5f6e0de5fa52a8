/*
 * Exposes the carrier table as a plain sequence through the inherited table query.
 */
namespace Jalnotec.Data.Repositories
{
    using System.Collections.Generic;

    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;

    public class CarrierRepository : Repository<Carrier>, ICarrierRepository
    {
        protected readonly IEntityCacheManager EntityCacheManager;

        public CarrierRepository(IEntityCacheManager entityCacheManager)
        {
            this.EntityCacheManager = entityCacheManager;
        }

        public IEnumerable<Carrier> GetCachedCarriers()
        {
            // The queryable is returned typed as IEnumerable, so LINQ applied by callers runs in
            // memory once the query executes.
            return this.GetTable();
        }
    }
}
