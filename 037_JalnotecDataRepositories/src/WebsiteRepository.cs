/*
 * Resolves websites from request hosts, microsite path segments and domain names, working over
 * either the Website table or the entity cache's WebsiteDto list. Domain lookups cache only the
 * matched website id for 30 minutes, then find the website in whichever source was passed, so
 * entity and DTO callers share cache entries. Microsite lookups go through a static
 * host/identifier map that is built lazily from active cached websites and kept until
 * ClearMicroSiteToWebsiteIdMap empties it.
 */
namespace Jalnotec.Data.Repositories
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Exceptions;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;

    public class WebsiteRepository : Repository<Website>, IWebsiteRepository
    {
        protected readonly ICacheManager CacheManager;

        protected readonly IEntityCacheManager EntityCacheManager;

        /// <summary>
        /// Keys are lowercased "domain/identifier" strings; because the map is static, one copy
        /// serves every repository instance in the process.
        /// </summary>
        private static readonly ConcurrentDictionary<string, Guid> MicroSiteToIdMap = new ConcurrentDictionary<string, Guid>();

        public WebsiteRepository(ICacheManager cacheManager, IEntityCacheManager entityCacheManager)
        {
            this.CacheManager = cacheManager;
            this.EntityCacheManager = entityCacheManager;
        }

        public virtual Website GetByName(string name)
        {
            return this.GetByNaturalKey(name);
        }

        public virtual Guid GetIdByDomain(Uri pageUri)
        {
            // The first path segment is taken as a candidate microsite: path /eu/cart has segments
            // "/", "eu/" and "cart", giving "eu". A root path has one segment and gives an empty
            // string.
            var potentialMicrosite = pageUri.Segments.Length > 1 ? pageUri.Segments[1].TrimEnd('/') : string.Empty;

            // Every distinct first segment, microsite or not, gets its own cache entry; with no
            // segment, this key equals the one RunGetByDomain uses, and both store the website id.
            var cacheKey = "WebSiteDomain_" + pageUri.Host + (!potentialMicrosite.IsBlank() ? "/" + potentialMicrosite : string.Empty);
            var websiteId = this.CacheManager.Get(cacheKey, () =>
                {
                    var website = potentialMicrosite.IsBlank() ? null : this.RunGetByMicroSite(this.GetTable(), pageUri.Host + "/" + potentialMicrosite);
                    // A candidate that is not a known microsite falls through to the host lookup,
                    // which throws if no site or several sites match.
                    website = website ?? this.RunGetByDomain(this.GetTable(), pageUri.Host);

                    return website.Id;
                }, TimeSpan.FromMinutes(30));

            return websiteId;
        }
        public virtual string GetMicrositeByDomain(Uri pageUri)
        {
            var potentialMicrosite = pageUri.Segments.Length > 1 ? pageUri.Segments[1].TrimEnd('/') : string.Empty;
            if (potentialMicrosite.IsBlank())
            {
                return string.Empty;
            } 

            // The microsite branch of the key is always taken because blank candidates have
            // already returned; the suffix keeps this string entry apart from the id entries.
            var cacheKey = "WebSiteDomain_" + pageUri.Host + (!potentialMicrosite.IsBlank() ? "/" + potentialMicrosite : string.Empty) + "_Microsite";
            var microSiteName = this.CacheManager.Get(cacheKey, () =>
            {
                var website = this.GetByMicroSite(pageUri.Host + "/" + potentialMicrosite);

                if (website == null)
                {
                    return string.Empty;
                }

                return potentialMicrosite;

            }, TimeSpan.FromMinutes(30));

            return microSiteName;
        }

        public virtual Website GetByDomain(string domainName)
        {
            // The source holds Website entities with languages, currencies and theme loaded, so
            // the cast recovers the entity.
            return this.RunGetByDomain(this.ApplyExpands(this.GetTable()), domainName) as Website;
        }

        public virtual Website GetByMicroSite(string microSite)
        {
            return this.RunGetByMicroSite(this.ApplyExpands(this.GetTable()), microSite) as Website;
        }

        public virtual ConcurrentDictionary<string, Guid> MicroSiteToWebsiteIdMap
        {
            get
            {
                if (!MicroSiteToIdMap.IsEmpty)
                {
                    return MicroSiteToIdMap;
                }

                // If no active website lists identifiers, the map stays empty and this scan reruns
                // on every access.
                var allWebsites = this.GetCachedWebsites().Where(x => x.IsActive).ToList();
                foreach (var website in allWebsites)
                {
                    // Split the Microsite identifiers
                    if (!website.MicroSiteIdentifiers.IsBlank())
                    {
                        // Every domain is paired with every identifier: DomainName "alpha;beta"
                        // with identifiers "x,y" yields alpha/x, alpha/y, beta/x and beta/y. A
                        // later website overwrites an earlier one on the same key.
                        var domains = website.DomainName.Split(',', ';').Select(CleanDomainName);
                        var identifiers = website.MicroSiteIdentifiers.Split(',', ';');

                        foreach (var domain in domains)
                        {
                            foreach (var identifier in identifiers)
                            {
                                MicroSiteToIdMap[domain.ToLowerInvariant().Trim() + "/" +  identifier.ToLowerInvariant().Trim()] = website.Id;
                            }
                        }
                    }
                }

                return MicroSiteToIdMap; 
            }
        }

        public WebsiteDto GetCachedByDomain(string domainName)
        {
            return this.RunGetByDomain(this.GetCachedWebsites(), domainName) as WebsiteDto;
        }

        public WebsiteDto GetCachedByMicroSite(string microSite)
        {
            return this.RunGetByMicroSite(this.GetCachedWebsites(), microSite) as WebsiteDto;
        }

        public virtual IEnumerable<WebsiteDto> GetCachedWebsites()
        {
            return this.EntityCacheManager.GetEntityListCacheValue<Website, WebsiteDto>();
        }

        public void ClearMicroSiteToWebsiteIdMap()
        {
            MicroSiteToIdMap.Clear();
        }

        protected virtual IWebsite RunGetByDomain(IEnumerable<IWebsite> websiteQuery, string domainName)
        {
            IWebsite website = null;
            // Keyed on the raw domainName rather than the cleaned one, so differently written
            // forms get separate entries.
            var cacheKey = "WebSiteDomain_" + domainName;
            var websiteId = this.CacheManager.GetOrAdd(
                cacheKey,
                () =>
                    {
                        var cleanDomainName = CleanDomainName(domainName);
                        // Only websites whose MicroSiteIdentifiers equals string.Empty are kept,
                        // and null does not match. That filter runs on the source; splitting and
                        // cleaning run in memory after ToList.
                        var list = websiteQuery
                            .Where(w => w.MicroSiteIdentifiers == string.Empty)
                            .ToList()
                            .Where(o => o.DomainName.Split(',', ';').Any(s => CleanDomainName(s).EqualsIgnoreCase(cleanDomainName)))
                            .ToList();

                        // Exactly one match is required: none throws
                        // WebSiteForDomainNotFoundException, and several throw with the matching
                        // ids listed.
                        if (!list.Any())
                        {
                            throw new WebSiteForDomainNotFoundException(cleanDomainName);
                        }

                        if (list.Count > 1)
                        {
                            throw new InvalidOperationException("There were multiple websites (" + string.Join(", ", list.Select(w => w.Id.ToString()).ToArray()) + ") found matching the domain " + cleanDomainName);
                        }

                        website = list.First();

                        return list.First().Id;
                    },
                TimeSpan.FromMinutes(30));

            // website is set only when the factory ran; on a cache hit it is still null, so the id
            // is looked up in the given source, which can return null.
            return website ?? websiteQuery.FirstOrDefault(o => o.Id == websiteId);
        }

        protected virtual IWebsite RunGetByMicroSite(IEnumerable<IWebsite> websiteQuery, string microSite)
        {
            microSite = microSite.ToLowerInvariant();

            // Reading the property builds the map on first use; the argument must be
            // "host/identifier", which is lowercased above to match the map's keys.
            if (!this.MicroSiteToWebsiteIdMap.TryGetValue(microSite, out var microSiteId))
            {
                return null;
            }

            return websiteQuery.FirstOrDefault(o => o.Id == microSiteId);
        }

        protected virtual IQueryable<Website> ApplyExpands(IQueryable<Website> query)
        {
            return query
                .Include(o => o.WebsiteLanguages).ThenInclude(p => p.Language)
                .Include(o => o.WebsiteCurrencies).ThenInclude(p => p.Currency)
                .Include(o => o.Theme);
        }

        public static string CleanDomainName(string domainName)
        {
            return domainName.ToLower().Replace("http://", string.Empty).Replace("https://", string.Empty).Trim('/', ' ', '.');
        }
    }
}
