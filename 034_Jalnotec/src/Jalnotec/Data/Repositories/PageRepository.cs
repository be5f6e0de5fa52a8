/*
 * Gets the id of a website's home page, the Node whose Type is "HomePage", read without change
 * tracking.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using System;
using System.Data;
using System.Linq;
using Jalnotec.Core.Plugins.DependencyInjection;

namespace Jalnotec.Data.Repositories
{
    public class PageRepository : Repository<Node>, IPageRepository
    {
        public Guid GetHomeNodeId(Guid websiteId)
        {
            // First throws if the website has no home page node.
            return GetTableAsNoTracking()
                .Where(o => o.WebsiteId == websiteId && o.Type == "HomePage")
                .Select(o => o.Id)
                .First();
        }
    }
}
