/*
 * Serves the site-level MVC actions: the home page, error pages, robots.txt, the IndexNow key
 * check and sitemap XML. Home and Error first read the current site's CMS type from SiteContext
 * and hand Spire sites to SpireWebsiteResponse. On the other path, a typed page is loaded through
 * the content helper and its content key is passed to the action result handler, which builds the
 * response. Sitemaps skip that pipeline: their XML is read from the WebsiteSitemap table through
 * the unit of work and cached per file, website, domain and microsite for five minutes.
 */
using System;
using System.Linq;
using Jalnotec.Common.Extensions;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
using Jalnotec.Core.Plugins.Experiments;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Extensions;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Mvc;
using Jalnotec.WebFramework.Routing;

namespace Jalnotec.ContentLibrary
{
    using System.Web.Mvc;

    /// <summary>
    /// Robots, CheckKey, SiteMap and RetrieveSitemapXml are virtual and can be overridden by
    /// subclasses; Home and Error cannot.
    /// </summary>
    public class LayoutController : BaseController
    {
        /// <summary>
        /// Used only by RetrieveSitemapXml, to cache sitemap XML.
        /// </summary>
        private readonly ICacheManager cacheManager;
        /// <summary>
        /// Used only by CheckKey, which sets the current website on it before seoSettings is read.
        /// </summary>
        private readonly ISystemSettingProvider systemSettingProvider;

        /// <summary>
        ///     Pages use access to the content helper, experiment manager, action result handler,
        ///     and URL provider by default.
        /// </summary>
        public LayoutController(IContentHelper contentHelper, IUnitOfWorkFactory unitOfWorkFactory, IUrlProvider urlProvider, IContentItemActionResultHandler contentItemActionResultHandler, IExperimentManager experimentManager, SeoSettings seoSettings, ICacheManager cacheManager, ISystemSettingProvider systemSettingProvider)
            : base(unitOfWorkFactory)
        {
            this.cacheManager = cacheManager;
            this.systemSettingProvider = systemSettingProvider;
            this.UrlProvider = urlProvider;
            this.ContentHelper = contentHelper;
            this.ContentItemActionResultHandler = contentItemActionResultHandler;
            this.ExperimentManager = experimentManager;
            this.seoSettings = seoSettings;
        }

        protected readonly IUrlProvider UrlProvider;

        protected readonly IContentHelper ContentHelper;

        protected readonly IContentItemActionResultHandler ContentItemActionResultHandler;

        protected readonly IExperimentManager ExperimentManager;

        protected readonly SeoSettings seoSettings;

        /// <summary>
        ///     This action gets the <see cref="HomePage"/> content item and resolves it
        ///     through the experiment manager.
        /// </summary>
        public ActionResult Home()
        {
            // The CMS type is compared, ignoring case, with the text of CmsType.Spire, so Spire
            // sites never reach the content helper in this action.
            if (SiteContext.Current.WebsiteDto.CmsType.EqualsIgnoreCase(CmsType.Spire.ToString()))
            {
                return this.SpireWebsiteResponse();
            }

            var page = this.ContentHelper.GetPage<HomePage>().Page;
            // Whatever key the experiment manager returns is rendered, rather than page.ContentKey
            // itself.
            var experimentedPageContentKey = this.ExperimentManager.HandleExperimentParticipation(page.ContentKey);
            return this.ContentItemActionResultHandler.ResolveActionResult(experimentedPageContentKey, this);
        }

        /// <summary>
        ///     This action handles the error response from IIS or .Net.
        /// </summary>
        public ActionResult Error(string errorCode = "500")
        {
            if (SiteContext.Current.WebsiteDto.CmsType.EqualsIgnoreCase(CmsType.Spire.ToString()))
            {
                // On Spire sites, any path containing /UserFiles/ and any "404" code get an empty
                // body with status 404 instead of a Spire response.
                if (HttpRequestBaseExtensions.Url(this.Request).PathAndQuery.ContainsIgnoreCase("/UserFiles/") || errorCode == "404")
                {
                    this.Response.StatusCode = 404;
                    return this.Content(string.Empty);
                }

                return this.SpireWebsiteResponse();
            }

            // Keeps forms authentication from replacing this status, such as a 401, with a
            // redirect to the login page.
            this.Response.SuppressFormsAuthenticationRedirect = true;

            int code;
            // On a failed parse TryParse leaves code at 0. So "abc" gives status 500 here and the
            // generic ErrorPage below, while "404" gives status 404 and NotFoundErrorPage.
            if (int.TryParse(errorCode, out code))
            {
                this.Response.StatusCode = code;
            }
            else
            {
                this.Response.StatusCode = 500;
            }

            // Tells IIS not to swap in its own custom error page for this status.
            this.ControllerContext.HttpContext.Response.TrySkipIisCustomErrors = true;
            ErrorPage errorPage;

            // Only 403 and 404 have their own pages; every other code, including 0 from a failed
            // parse, uses ErrorPage.
            switch (code)
            {
                case 403:
                    errorPage = this.ContentHelper.GetPage<ForbiddenErrorPage>().Page;
                    break;
                case 404:
                    errorPage = this.ContentHelper.GetPage<NotFoundErrorPage>().Page;
                    break;
                default:
                    errorPage = this.ContentHelper.GetPage<ErrorPage>().Page;
                    break;
            }

            return this.ContentItemActionResultHandler.ResolveActionResult(errorPage.ContentKey, this);
        }

        /// <summary>
        ///     This action handles the retrieval and rendering of the RobotsTxt page.
        /// </summary>
        public virtual ActionResult Robots()
        {
            // A website with a parent gets 404, so only top-level websites serve robots.txt.
            if (SiteContext.Current.WebsiteDto.ParentWebsiteId != null)
            {
                return this.HttpNotFound();
            }

            var page = this.ContentHelper.GetPage<RobotsTxt>().Page;
            // The content type is set on the response before the handler builds the result.
            this.Response.ContentType = "text/plain";
            return this.ContentItemActionResultHandler.ResolveActionResult(page.ContentKey, this);
        }

        /// <summary>
        /// Echoes key back as the body only when the configured IndexNow key is not blank and
        /// equals key exactly (ordinal, case-sensitive). Any other key, null included, gets 404.
        /// </summary>
        public virtual ActionResult CheckKey(string key)
        {
            this.systemSettingProvider.SetCurrentWebsiteId(SiteContext.Current.WebsiteDto.Id);

            if (this.seoSettings.IndexNowAPIKey.IsNotBlank() && this.seoSettings.IndexNowAPIKey == key)
            {
                return this.Content(key);
            }
            return this.HttpNotFound();
        }

        /// <summary>
        ///     This action handles the retrieval and rendering of the SitemapXml pages.
        /// </summary>
        public virtual ActionResult SiteMap(string index)
        {
            // A null or empty index gives "sitemap.xml"; index "2" gives "sitemap2.xml".
            var filename = "sitemap" + index + ".xml";
            var siteMapXml = this.RetrieveSitemapXml(filename);

            // Null covers a missing request URL, no matching row, and an InvalidOperationException
            // during the lookup.
            if (siteMapXml == null)
            {
                return this.HttpNotFound();
            }

            return this.Content(siteMapXml, "application/xml");
        }

        /// <summary>
        /// Returns the stored XML for filename with a declaration prepended, or null. A request URL
        /// must be present; the current site context supplies the website, domain and microsite
        /// used in the lookup.
        /// </summary>
        protected virtual string RetrieveSitemapXml(string filename)
        {
            if (this.Request.Url == null)
            {
                return null;
            }

            try
            {
                var websiteId = SiteContext.Current.WebsiteDto.Id;
                var domain = SiteContext.Current.WebsiteDto.GetDefaultDomainName();
                var microsite = SiteContext.Current.Microsite;

                // All four lookup values are part of the key, so each domain and microsite of a
                // website caches its own copy; a null value formats as empty text.
                var cacheKey = string.Format("{0}_{1}_{2}_{3}", filename, websiteId, domain, microsite);
                return this.cacheManager.GetOrAdd(cacheKey, () =>
                {
                    // Filters on all four values and takes the Xml of the first match; several
                    // matching rows do not cause an error.
                    var xml = this.UnitOfWork.GetRepository<WebsiteSitemap>().GetTable()
                    .Where(o => o.Filename == filename && o.WebsiteId == websiteId && o.Domain == domain && o.MicrositeIdentifier == microsite)
                    .Select(o => o.Xml)
                    .FirstOrDefault();

                    if (xml != null)
                    {
                        // A UTF-8 XML declaration is put in front of the stored text before it is
                        // cached and returned.
                        return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + xml;
                    }

                    return null;

                }, TimeSpan.FromMinutes(5));
            }
            catch (InvalidOperationException)
            {
                // An InvalidOperationException from the cache or the query becomes null, which
                // SiteMap turns into a 404.
                return null;
            }
        }
    }
}
