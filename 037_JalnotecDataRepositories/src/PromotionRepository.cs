/*
 * Exposes promotions as a tracked query that eagerly includes their rule manager, its rule clauses
 * and their websites.
 */
namespace Jalnotec.Data.Repositories
{
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;

    public class PromotionRepository : Repository<Promotion>, IPromotionRepository
    {
        public IEnumerable<Promotion> GetCachedPromotions()
        {
            // Returns the query from GetPromotions unchanged.
            return this.GetPromotions();
        }

        public IQueryable<Promotion> GetPromotions()
        {
            return GetTable()
                .Include(o => o.RuleManager)
                .ThenInclude(rm => rm.RuleClauses)
                .Include(o => o.Websites);
        }
    }
}
