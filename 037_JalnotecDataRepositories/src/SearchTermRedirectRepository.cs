/*
 * Resolves a search phrase to a redirect address using cached redirect entries. An entry bound to
 * the current website is preferred over a global one, and a microsite path is prefixed to relative
 * addresses.
 */
namespace Jalnotec.Data.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Repositories.Interfaces;

    public class SearchTermRedirectRepository : Repository<SearchTermRedirect>, ISearchTermRedirectRepository
    {
        private readonly IEntityCacheManager entityCacheManager;

        public SearchTermRedirectRepository(IEntityCacheManager entityCacheManager)
        {
            this.entityCacheManager = entityCacheManager;
        }

        public string GetSearchTermRedirectUri(Guid websiteId, string siteContextMicrosite, string searchCriteria)
        {
            if (searchCriteria.IsBlank())
            {
                return null;
            }

            IEnumerable<SearchTermRedirectDto> searchTermRedirects = this.entityCacheManager.GetEntityListCacheValue<SearchTermRedirect, SearchTermRedirectDto>();

            // Matches the trimmed criteria against Term, ignoring case. Keeps entries activated
            // strictly before now that have no deactivation time or one still in the future.
            searchTermRedirects = searchTermRedirects.Where(o => searchCriteria.Trim().EqualsIgnoreCase(o.Term)
                && o.ActivateOn < DateTimeProvider.Current.Now && (!o.DeactivateOn.HasValue || o.DeactivateOn > DateTimeProvider.Current.Now));

            SearchTermRedirectDto searchTermRedirect = searchTermRedirects.FirstOrDefault(o => o.WebsiteId.HasValue && o.WebsiteId == websiteId);

            if (searchTermRedirect == null)
            {
                // Entries with no WebsiteId serve as the fallback for every website.
                searchTermRedirect = searchTermRedirects.FirstOrDefault(o => !o.WebsiteId.HasValue);
            }

            if (searchTermRedirect == null)
            {
                return null;
            }

            string url = searchTermRedirect.RedirectUri;
            // Addresses starting with http, in any case, are left as they are. Otherwise, with
            // microsite shop, both sale and /sale become /shop/sale.
            if (!siteContextMicrosite.IsBlank() && !url.StartsWithIgnoreCase("http"))
            {
                url = "/" + siteContextMicrosite + (url.StartsWith("/") ? string.Empty : "/") + url;
            }

            return url;
        }
    }
}
