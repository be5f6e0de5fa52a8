/*
 * Returns the id of a website's node of type "HomePage", and First throws when none exists.
 */
using System;
using System.Linq;

using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Data.Repositories
{
    public class PageRepository : Repository<Node>, IPageRepository
    {
        public Guid GetHomeNodeId(Guid websiteId)
        {
            return GetTableAsNoTracking().Where(o => o.WebsiteId == websiteId && o.Type == "HomePage").Select(o => o.Id).First();
        }
    }
}
