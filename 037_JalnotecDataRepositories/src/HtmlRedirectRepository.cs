/*
 * Serves HTML redirects from the entity cache manager's list cache for HtmlRedirect, as
 * HtmlRedirectDto values exposed through IHtmlRedirect, rather than from a table query.
 */
using System.Collections.Generic;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Data.Repositories
{
    public class HtmlRedirectRepository : Repository<HtmlRedirect>, IHtmlRedirectRepository
    {
        private readonly IEntityCacheManager entityCacheManager;

        public HtmlRedirectRepository(IEntityCacheManager entityCacheManager)
        {
            this.entityCacheManager = entityCacheManager;
        }

        public IEnumerable<IHtmlRedirect> GetCachedHtmlRedirects()
        {
            // The manager is asked for HtmlRedirect entities projected into HtmlRedirectDto.
            return this.entityCacheManager.GetEntityListCacheValue<HtmlRedirect, HtmlRedirectDto>();
        }
    }
}
