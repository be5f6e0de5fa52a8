/*
 * Fills a robots.txt content item with sitemap index URLs for the current website. For each
 * website Id, Prepare builds a list that is cached for five minutes. The list holds the site's own
 * sitemap URL, then that of each active child website whose host starts with the parent's host,
 * lower-cased and de-duplicated. GenerateSitemapUri turns a website's default domain into the URL,
 * using microsite paths for child sites. GetWebsiteScheme supplies the scheme and can be
 * overridden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Entities.Extensions;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Routing;

namespace Jalnotec.ContentLibrary.Pages
{
    public class RobotsTxtPreparer : GenericPreparer<RobotsTxt>
    {
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IUrlProvider UrlProvider;
        protected readonly IContentHelper ContentHelper;

        public RobotsTxtPreparer(IContentHelper contentHelper, ITranslationLocalizer translationLocalizer, IUnitOfWorkFactory unitOfWorkFactory, IUrlProvider urlProvider, SecuritySettings securitySettings, IUrlHelper urlHelper) : base(translationLocalizer, securitySettings, urlHelper)
        {
            this.ContentHelper = contentHelper;
            // One unit of work is taken at construction and reused by every Prepare call on this
            // instance.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.UrlProvider = urlProvider;
        }

        public override void Prepare(RobotsTxt contentItem)
        {
            // The cache manager is resolved from the dependency locator on each call rather than
            // injected.
            var cacheManager = DependencyLocator.Current.GetInstance<ICacheManager>();
            var website = SiteContext.Current.WebsiteDto;
            // The key is "SiteMaps:" plus the website Id, so each website caches its own list; the
            // factory runs only when that key is missing or expired.
            var sitemapUrls = cacheManager.Get("SiteMaps:" + website.Id, () => 
            {
                var sites = new List<string>();
                var url = this.GenerateSitemapUri(website);
                // A site without a default domain yields an empty list, which is cached too, and
                // its child sites are never examined.
                if (url == null)
                {
                    return sites;
                }

                sites.Add(url.AbsoluteUri);

                // Only direct children of this website that are active are read.
                var children = UnitOfWork.GetRepository<Website>().GetTable().Where(x => x.ParentWebsite.Id == website.Id && x.IsActive).ToArray();
                foreach (var child in children)
                {
                    var childUri = this.GenerateSitemapUri(child);
                    // A child is kept only if its host begins with the parent's host, so a child
                    // on the parent's own host passes while one on an unrelated host is dropped.
                    if (childUri != null && childUri.Host.StartsWith(url.Host))
                    {
                        sites.Add(childUri.AbsoluteUri);
                    }
                }
                // Lower-casing before Distinct makes URLs that differ only in letter case count as
                // one entry.
                return sites.Select(x => x.ToLower()).Distinct().ToList();
            }, TimeSpan.FromMinutes(5));
            contentItem.Sitemaps = sitemapUrls;
        }

        protected virtual Uri GenerateSitemapUri(IWebsite website)
        {
            // Stays null unless one of the branches below builds a URI.
            Uri sitemapUri = null;
            var domainName = website.GetDefaultDomainName();
            if (string.IsNullOrWhiteSpace(domainName))
            {
                return null;
            }

            // Scheme and domain are concatenated into the base; the Uri constructor throws if that
            // string is not a valid absolute URI.
            var baseUri = new Uri(this.GetWebsiteScheme(website) + domainName);
            // Child websites (those with a parent) use their microsite identifiers as path
            // segments, while top-level sites use sitemapindex.xml at the root.
            if (website.ParentWebsiteId.HasValue)
            {
                // Identifiers are comma-separated; blanks are dropped and the rest lower-cased.
                // When several build valid URIs the last wins, e.g. "a,b" gives the base plus
                // /b/sitemapindex.xml, and none valid returns null.
                var microsites = website.MicroSiteIdentifiers.Split(',')
                    .Where(microsite => !string.IsNullOrWhiteSpace(microsite))
                    .Select(o => o.ToLower());
                foreach (var microsite in microsites)
                {
                    if (Uri.TryCreate(baseUri, microsite + "/sitemapindex.xml", out var micrositeUri))
                    {
                        sitemapUri = micrositeUri;
                    }
                }
            }
            else if (Uri.TryCreate(baseUri, "sitemapindex.xml", out var rootUri))
            {
                sitemapUri = rootUri;
            }

            return sitemapUri;
        }

        protected virtual string GetWebsiteScheme(IWebsite website)
        {
            // The returned text is concatenated directly with the domain, so an override must
            // include the "://" separator.
            return "https://";
        }
    }
}
