/*
 * Website repository contract that resolves a website by name, domain or microsite. It returns
 * Website entities directly or WebsiteDto objects from the Cached methods.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IWebsiteRepository : IRepository<Website>
    {
        Website GetByName(string name);

        Guid GetIdByDomain(Uri pageUri);

        string GetMicrositeByDomain(Uri pageUri);

        Website GetByDomain(string domainName);

        Website GetByMicroSite(string microSite);

        /// <summary>
        /// Shared map from microsite string to website Guid. As a ConcurrentDictionary it tolerates
        /// reads and writes from several threads at once, and ClearMicroSiteToWebsiteIdMap is
        /// declared next to it.
        /// </summary>
        ConcurrentDictionary<string, Guid> MicroSiteToWebsiteIdMap { get; }

        WebsiteDto GetCachedByDomain(string domainName);

        WebsiteDto GetCachedByMicroSite(string microSite);

        IEnumerable<WebsiteDto> GetCachedWebsites();

        void ClearMicroSiteToWebsiteIdMap();
    }
}
