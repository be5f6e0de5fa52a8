/*
 * Queries, without change tracking, the active restriction groups that apply to a website. These
 * are groups whose ValidForWebsites string equals the name of the All enum value, or that are
 * linked to the given website.
 */
namespace Jalnotec.Data.Repositories
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;

    public class RestrictionGroupRepository : Repository<RestrictionGroup>, IRestrictionGroupRepository
    {
        public IQueryable<RestrictionGroup> GetActiveRestrictionGroupsAsNoTracking(Guid websiteId)
        {
            return this.GetTableAsNoTracking()
                .Where(o => o.IsActive && (o.ValidForWebsites == RestrictionGroup.RestrictionGroupValidForWebsites.All.ToString() || o.Websites.Any(w => w.Id == websiteId)));
        }
    }
}
