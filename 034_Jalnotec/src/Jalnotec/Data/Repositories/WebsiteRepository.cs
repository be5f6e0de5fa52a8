using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Exceptions;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Data.Repositories
{
    /// <summary>
    /// Resolves which storefront a request belongs to, by domain or by domain plus microsite path
    /// segment, and caches each answer for reuse across requests.
    /// </summary>
    public class WebsiteRepository : Repository<Website>, IWebsiteRepository
    {
        protected readonly ICacheManager CacheManager;
        protected readonly IEntityCacheManager EntityCacheManager;

        /// <summary>
        /// Static, so every repository instance shares one map; it is filled lazily on first read
        /// and emptied only by ClearMicroSiteToWebsiteIdMap.
        /// </summary>
        private static readonly ConcurrentDictionary<string, Guid> MicroSiteToIdMap = new ConcurrentDictionary<string, Guid>();

        private static readonly object MicroSiteToIdMapLock = new object();

        private static volatile bool microSiteToIdMapBuilt;

        public WebsiteRepository(ICacheManager cacheManager, IEntityCacheManager entityCacheManager)
        {
            CacheManager = cacheManager;
            EntityCacheManager = entityCacheManager;
        }

        /// <summary>
        /// Lookup a website using it's name.
        /// </summary>
        /// <param name="name"></param>
        /// <returns>A single website</returns>
        public Website GetByName(string name)
        {
            return this.GetByNaturalKey(name);
        }

        /// <summary>
        /// Lookup the website using the pageUri that is passed.
        /// </summary>
        /// <param name="pageUri"></param>
        /// <returns>The Guids that represent this site</returns>
        public Guid GetIdByDomain(Uri pageUri)
        {
            var potentialMicrosite = pageUri.Segments.Length > 1 ? pageUri.Segments[1].TrimEnd('/') : string.Empty;

            // The microsite is part of the key so a domain with and without a microsite caches
            // separately, e.g. "WebSiteDomain_shop.example/east".
            var cacheKey = "WebSiteDomain_" + pageUri.Host + (!potentialMicrosite.IsBlank() ? "/" + potentialMicrosite : string.Empty);
            return this.CacheManager.Get(
                cacheKey,
                () =>
                {
                    // A microsite match wins; when the first segment is not a known microsite, the
                    // bare host lookup is used instead, which throws if no website matches.
                    var value = (!potentialMicrosite.IsBlank() ? this.RunGetByMicroSite(this.GetTable(), pageUri.Host + "/" + potentialMicrosite) : null) ?? this.RunGetByDomain(this.GetTable(), pageUri.Host);
                    return value.Id;
                },
                TimeSpan.FromMinutes(30));
        }

        /// <summary>
        /// Lookup the website using the httpContext that is passed.
        /// </summary>
        /// <param name="httpContext"></param>
        /// <returns>The Guids that represent this site</returns>
        public Guid GetIdUsingReferrerOrHost(HttpContextBase httpContext)
        {
            return this.GetIdByDomain(this.GetUrlForLookingUpWebsiteUsingReferrerOrHost(httpContext));
        }

        /// <summary>
        /// Utilize the headers to determine the url to use to lookup the website.
        /// </summary>
        /// <param name="httpContext"></param>
        /// <returns>Uri of the website</returns>
        public Uri GetUrlForLookingUpWebsiteUsingReferrerOrHost(HttpContextBase httpContext)
        {
            // Lowercased so the "/api/" and "/error" prefix checks below ignore case.
            var absolutePath = httpContext.GetAbsolutePath().ToLower();
            var urlReferrer = httpContext.GetUrlReferrer();
            // API calls other than punchout are resolved from the page that made them, since the
            // referrer carries the storefront's domain or microsite.
            if (absolutePath.StartsWith("/api/") && !absolutePath.StartsWith("/api/v1/punchout/") && urlReferrer != null)
            {
                try
                {
                    // Called only to test that the referrer maps to a website; the result is
                    // cached, so the later real lookup is cheap.
                    this.GetIdByDomain(urlReferrer);
                    return urlReferrer;
                }
                catch (WebSiteForDomainNotFoundException)
                {
                    // Fall through and use the normal logic to determine the website 
                }
            }

            var uri = httpContext.Request.ActualUrl();

            var rawUrl = httpContext.Request.RawUrl;
            // On the error path the raw URL still holds the originally requested path, so it is
            // joined to the current scheme, host and port to keep the microsite in the lookup.
            if (absolutePath.StartsWith("/error") && rawUrl.IsNotBlank())
            {
                uri = new Uri(uri.GetLeftPart(UriPartial.Authority) + rawUrl);
            }

            return uri;
        }

        /// <summary>
        /// Get the microsite from the Domain.
        /// </summary>
        /// <param name="pageUri"></param>
        /// <returns>Microsite using the domain that is passed</returns>
        public string GetMicrositeByDomain(Uri pageUri)
        {
            // Same first-segment rule as GetIdByDomain; with no path segment there is no microsite
            // to check.
            var potentialMicrosite = pageUri.Segments.Length > 1 ? pageUri.Segments[1].TrimEnd('/') : string.Empty;
            if (potentialMicrosite.IsBlank())
            {
                return string.Empty;
            }

            // The "_Microsite" suffix keeps this string result apart from the Guid cached by
            // GetIdByDomain under the same prefix.
            var cacheKey = "WebSiteDomain_" + pageUri.Host + (!potentialMicrosite.IsBlank() ? "/" + potentialMicrosite : string.Empty) + "_Microsite";
            return this.CacheManager.Get(
                cacheKey,
                () => this.GetByMicroSite(pageUri.Host + "/" + potentialMicrosite) == null ? string.Empty : potentialMicrosite,
                TimeSpan.FromMinutes(30));
        }

        /// <summary>
        /// Lookup website using the domain that is passed.
        /// </summary>
        /// <param name="domainName"></param>
        /// <returns>The website that matches the domain</returns>
        public Website GetByDomain(string domainName)
        {
            return this.RunGetByDomain(this.ApplyExpands(this.GetTable()), domainName) as Website;
        }

        /// <summary>
        /// Lookup a website using the microsite that is passed.
        /// </summary>
        /// <param name="microSite"></param>
        /// <returns>The website that matches the microsite</returns>
        public Website GetByMicroSite(string microSite)
        {
            return this.RunGetByMicroSite(this.ApplyExpands(this.GetTable()), microSite) as Website;
        }

        /// <summary>
        /// The microsite to Id Map exists to make searching for websites based on microsites fast. Because microsites are detected
        /// and filtered from the pipeline on every request that requires routing using a microsite, it's important that this
        /// property be fast.
        /// </summary>
        public ConcurrentDictionary<string, Guid> MicroSiteToWebsiteIdMap
        {
            get
            {
                // The map counts as built only once a full fill has completed; the fill runs
                // under a lock so no reader sees a partly filled map as built.
                if (microSiteToIdMapBuilt)
                {
                    return MicroSiteToIdMap;
                }

                lock (MicroSiteToIdMapLock)
                {
                    if (microSiteToIdMapBuilt)
                    {
                        return MicroSiteToIdMap;
                    }

                    // Only active websites with microsite identifiers get entries; keys are
                    // "domain/microsite" in lower case.
                    foreach (var websiteDto in this.GetCachedWebsites().Where(x => x.IsActive).ToList())
                    {
                        if (websiteDto.MicroSiteIdentifiers.IsBlank())
                        {
                            continue;
                        }

                        // DomainName and MicroSiteIdentifiers may each list several values split by
                        // comma or semicolon; every domain is paired with every microsite, so two
                        // domains and two microsites make four keys.
                        var domains    = websiteDto.DomainName.Split(',', ';').Select(WebsiteRepository.CleanDomainName);
                        var identifers = websiteDto.MicroSiteIdentifiers.Split(',', ';');
                        foreach (var domain in domains)
                        {
                            foreach (var microsite in identifers)
                            {
                                MicroSiteToIdMap[domain.ToLowerInvariant().Trim() + "/" + microsite.ToLowerInvariant().Trim()] = websiteDto.Id;
                            }
                        }
                    }

                    microSiteToIdMapBuilt = true;
                }

                return MicroSiteToIdMap;
            }
        }

        /// <summary>
        /// The use of the cached website is used do to memory limitations.
        /// </summary>
        /// <param name="domainName"></param>
        /// <returns>The website Dto</returns>
        public WebsiteDto GetCachedByDomain(string domainName)
        {
            return this.RunGetByDomain(this.GetCachedWebsites(), domainName) as WebsiteDto;
        }

        /// <summary>
        /// The use of the cached website is used do to memory limitations.
        /// </summary>
        /// <param name="microSite"></param>
        /// <returns>The website Dto</returns>
        public WebsiteDto GetCachedByMicroSite(string microSite)
        {
            return this.RunGetByMicroSite(this.GetCachedWebsites(), microSite) as WebsiteDto;
        }

        /// <summary>
        /// The use of the cached website is used do to memory limitations.
        /// </summary>
        /// <returns>IEnumerable with the WebsiteDto</returns>
        public IEnumerable<WebsiteDto> GetCachedWebsites()
        {
            return this.EntityCacheManager.GetEntityListCacheValue<Website, WebsiteDto>();
        }

        /// <inheritdoc />
        public IReadOnlyCollection<string> GetExistingDomains() =>
            this.CacheManager.Get(nameof(WebsiteRepository) + "_GetDomains", () =>
            {
                return this.GetCachedWebsites()
                    .SelectMany(website => website.DomainName.Split(',', ';').Select(WebsiteRepository.CleanDomainName))
                    .ToArray();
            }, TimeSpan.FromMinutes(1));

        /// <summary>
        /// Allows the MicroSiteMap to be cleared when new microsites are added. 
        /// </summary>
        public void ClearMicroSiteToWebsiteIdMap()
        {
            lock (MicroSiteToIdMapLock)
            {
                microSiteToIdMapBuilt = false;
                MicroSiteToIdMap.Clear();
            }
        }

        /// <summary>
        /// Provides the path to the logo image of the website. 
        /// </summary>
        /// <param name="websiteId">The websiteId.</param>
        /// <param name="baseUrl">The baseUrl.</param>
        /// <returns>The path of the logo image of the website</returns>
        public string GetLogoImagePath(Guid? websiteId, string baseUrl)
        {
           
            if (!websiteId.HasValue)
            {
                return string.Empty;
            }

            var website = this.Get(websiteId.Value);
            // The base URL's trailing slashes are dropped so exactly one "/" separates it from the
            // logo path; a missing website or empty path returns an empty string.
            return string.IsNullOrEmpty(website?.LogoImagePath) ? string.Empty : baseUrl.TrimEnd('/') + "/" + website.LogoImagePath;

        }

        /// <summary>
        /// Using the domain that was passed retrieved the websites.
        /// </summary>
        /// <param name="websiteQuery"></param>
        /// <param name="domainName"></param>
        /// <returns>The websites with the domain name</returns>
        protected IWebsite RunGetByDomain(IEnumerable<IWebsite> websiteQuery, string domainName)
        {
            IWebsite website = null;

            // Only the Id is cached; on a cache hit the website is read again from the query
            // passed in, so the same key serves both entities and DTOs.
            var cacheKey = "WebSiteDomain_" + domainName;
            var websiteId = this.CacheManager.GetOrAdd(
                cacheKey,
                () =>
                {
                    var cleanDomainName = WebsiteRepository.CleanDomainName(domainName);

                    var websites = websiteQuery
                        .Where(w => w.MicroSiteIdentifiers == string.Empty)
                        .ToList()
                        .Where(o => o.DomainName.Split(',', ';').Any(s => WebsiteRepository.CleanDomainName(s).EqualsIgnoreCase(cleanDomainName)))
                        .ToList();

                    if (!websites.Any())
                    {
                        throw new WebSiteForDomainNotFoundException(cleanDomainName);
                    }

                    // A domain shared by two non-microsite websites is treated as a configuration
                    // error instead of picking one.
                    if (websites.Count > 1)
                    {
                        throw new InvalidOperationException(
                            "There were multiple websites (" + string.Join(", ", websites.Select(w => w.Id.ToString()).ToArray()) + ") found matching the domain " + cleanDomainName);
                    }

                    // Captured so a cache miss returns the matched object without scanning the
                    // query a second time.
                    website = websites.First();
                    return websites.First().Id;
                },
                TimeSpan.FromMinutes(30));

            return website ?? websiteQuery.FirstOrDefault(o => o.Id == websiteId);
        }

        protected IWebsite RunGetByMicroSite(IEnumerable<IWebsite> websiteQuery, string microSite)
        {
            // Lowercased to match the lowercased keys built in MicroSiteToWebsiteIdMap.
            microSite = microSite.ToLowerInvariant();
            if (!this.MicroSiteToWebsiteIdMap.TryGetValue(microSite, out var microSiteId))
            {
                return null;
            }

            return websiteQuery.FirstOrDefault(o => o.Id == microSiteId);
        }

        protected IQueryable<Website> ApplyExpands(IQueryable<Website> query)
        {
            return query.Include(o => o.WebsiteLanguages).ThenInclude(p => p.Language).Include(o => o.WebsiteCurrencies).ThenInclude(p => p.Currency).Include(o => o.Theme);
        }

        public static string CleanDomainName(string domainName)
        {
            return domainName.ToLower().Replace("http://", string.Empty).Replace("https://", string.Empty).Trim(' ', '/', '.');
        }

    }
}
