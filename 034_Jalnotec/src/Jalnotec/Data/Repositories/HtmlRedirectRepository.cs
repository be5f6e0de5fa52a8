/*
 * Serves HTML redirects from the entity cache instead of the table, through an injected cache
 * manager that maps HtmlRedirect entities to HtmlRedirectDto values.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Repositories.Interfaces;
using System.Collections.Generic;
using Jalnotec.Core.Plugins.DependencyInjection;

namespace Jalnotec.Data.Repositories
{
    public class HtmlRedirectRepository : Repository<HtmlRedirect>, IHtmlRedirectRepository
    {
        private readonly IEntityCacheManager entityCacheManager;

        public HtmlRedirectRepository(IEntityCacheManager entityCacheManager)
        {
            this.entityCacheManager = entityCacheManager;
        }

        /// <summary>
        /// Items are the cached HtmlRedirectDto objects exposed as IHtmlRedirect, not HtmlRedirect
        /// entities.
        /// </summary>
        public IEnumerable<IHtmlRedirect> GetCachedHtmlRedirects() => this.entityCacheManager.GetEntityListCacheValue<HtmlRedirect, HtmlRedirectDto>();
    }
}
