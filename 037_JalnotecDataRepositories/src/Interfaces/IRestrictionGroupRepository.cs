/*
 * RestrictionGroup repository contract that adds one IQueryable query of active restriction groups
 * for a website Guid.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IRestrictionGroupRepository : IRepository<RestrictionGroup>
    {
        IQueryable<RestrictionGroup> GetActiveRestrictionGroupsAsNoTracking(Guid websiteId);
    }
}
