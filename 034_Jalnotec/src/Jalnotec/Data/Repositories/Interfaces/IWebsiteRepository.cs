/*
 * Extends the Website repository contract with lookups by name, domain and micro-site, in both
 * entity and cached-DTO forms. It also resolves a website id from a request's HttpContextBase. It
 * exposes a micro-site-to-website-id map with a method that clears it, plus a logo path builder
 * that accepts an optional website id.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Web;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IWebsiteRepository : IRepository<Website>
    {
        Website GetByName(string name);

        Guid GetIdByDomain(Uri pageUri);

        Guid GetIdUsingReferrerOrHost(HttpContextBase httpContext);

        Uri GetUrlForLookingUpWebsiteUsingReferrerOrHost(HttpContextBase httpContext);

        string GetMicrositeByDomain(Uri pageUri);

        Website GetByDomain(string domainName);

        Website GetByMicroSite(string microSite);

        /// <summary>
        /// ConcurrentDictionary permits reads and writes from several threads at once without
        /// external locking.
        /// </summary>
        ConcurrentDictionary<string, Guid> MicroSiteToWebsiteIdMap { get; }

        WebsiteDto GetCachedByDomain(string domainName);

        WebsiteDto GetCachedByMicroSite(string microSite);

        IEnumerable<WebsiteDto> GetCachedWebsites();

        IReadOnlyCollection<string> GetExistingDomains();

        void ClearMicroSiteToWebsiteIdMap();

        string GetLogoImagePath(Guid? websiteId, string baseUrl);
    }
}
