/*
 * Serves brand detail requests by resolving the brand from the request path. Depending on the
 * result, it redirects, falls back to the brands listing, shows a 404 page, or renders the brand
 * detail page for that brand. Before the lookup it may switch the site language to match a
 * translated brand root in the URL. On success it stores the brand id in the per-request
 * CatalogContext and sets the page's canonical and alternate-language URLs. The experiment manager
 * then chooses which content variant the result handler renders.
 */
using System;
using System.Linq;
using System.Web;
using Jalnotec.Brands.Content;
using Jalnotec.Brands.Services;
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Catalog.SystemSettings;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.Experiments;
using Jalnotec.Core.Services;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Extensions;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Mvc;
using System.Web.Mvc;
using Jalnotec.Core.Interfaces.Plugins.Caching;

namespace Jalnotec.Brands.Controllers
{
    [DependencyOrder(1000)]
    public class BrandController : BaseController
    {
        protected readonly IContentHelper ContentHelper;
        protected readonly IContentItemActionResultHandler ContentItemActionResultHandler;
        protected readonly IExperimentManager ExperimentManager;
        protected readonly IBrandService BrandService;
        protected readonly IPerRequestCacheManager PerRequestCacheManager;
        protected readonly ICatalogPathBuilder CatalogPathBuilder;
        protected readonly CatalogUrlSettings CatalogUrlSettings;
        protected readonly ISiteContextService SiteContextService;

        public BrandController(
            IContentHelper contentHelper,
            IUnitOfWorkFactory unitOfWorkFactory,
            IContentItemActionResultHandler contentItemActionResultHandler,
            IExperimentManager experimentManager,
            IBrandService brandService,
            IPerRequestCacheManager perRequestCacheManager,
            ICatalogPathBuilder catalogPathBuilder,
            CatalogUrlSettings catalogUrlSettings,
            ISiteContextServiceFactory siteContextServiceFactory)
            : base(unitOfWorkFactory)
        {
            ContentHelper = contentHelper;
            ContentItemActionResultHandler = contentItemActionResultHandler;
            ExperimentManager = experimentManager;
            BrandService = brandService;
            PerRequestCacheManager = perRequestCacheManager;
            CatalogPathBuilder = catalogPathBuilder;
            CatalogUrlSettings = catalogUrlSettings;
            SiteContextService = siteContextServiceFactory.GetSiteContextService();
        }

        public ActionResult Detail()
        {
            var path = HttpContext.Request.Path;
            // True only when the query string has AutoSwitchContext=false in any case, which turns
            // off the language switch below.
            var autoSwitchContext =
                HttpContext.GetQueryStringValue("AutoSwitchContext").EqualsIgnoreCase("false");

            // Language switching applies only when a brand root path is configured.
            if (!CatalogUrlSettings.BrandRootPath.IsBlank() && !autoSwitchContext)
            {
                var brandRoots = CatalogPathBuilder.GetValidBrandUrlRootsExtended();

                // Takes the first path segment. For example, "/brandroot/acme/" trims to
                // "brandroot/acme" and yields "brandroot".
                var brandRoot = path.ToString().Trim('/').Split('/');

                var matchedBrandRoot = brandRoots.FirstOrDefault(o => brandRoot[0].EqualsIgnoreCase(o.Translation));
                // A match on the default root never changes the language. A non-default root
                // switches only when it names a language other than the current one.
                if (matchedBrandRoot != null && !matchedBrandRoot.IsDefault)
                {
                    if (matchedBrandRoot.LanguageId != null && matchedBrandRoot.LanguageId != SiteContext.Current.LanguageDto.Id)
                    {
                        SiteContextService.SetLanguage(matchedBrandRoot.LanguageId);
                    }
                }
            }

            var brandResult = BrandService.GetBrandByPath(new GetBrandByPathParameter(path));

            // No brand matches this path, so the path is either a brand root itself or a 404.
            if (brandResult.ResultCode != ResultCode.Success || brandResult.GetBrandResult == null)
            {
                // A path ending in any valid brand root is redirected to the configured root path,
                // keeping the query string. Once the path already ends there, the brands listing
                // page renders instead.
                if (CatalogPathBuilder.GetValidBrandUrlRoots().Any(o => path.ToString().EndsWithIgnoreCase(o)))
                {
                    var redirectLocation = CatalogPathBuilder.GetBrandRootPath();
                    if (!path.ToString().EndsWithIgnoreCase(redirectLocation))
                    {
                        return Redirect(redirectLocation + HttpContext.Request.Url.Query);
                    }

                    var brandsPage = ContentHelper.GetPage<BrandsPage>().Page;
                    var brandsExperimentId = ExperimentManager.HandleExperimentParticipation(brandsPage.ContentKey);
                    return ContentItemActionResultHandler.ResolveActionResult(brandsExperimentId, this);
                }

                // Other unknown paths get status 404 and the not-found page. Its content key is
                // passed on directly, without experiment participation.
                Response.StatusCode = 404;
                var pageNotFoundPage = ContentHelper.GetPage<NotFoundErrorPage>().Page;
                var notFoundExperimentId = pageNotFoundPage.ContentKey;
                return ContentItemActionResultHandler.ResolveActionResult(notFoundExperimentId, this);
            }

            // Both paths are compared after URL-decoding, trimming leading and trailing slashes,
            // and ignoring case. For example, "/Brands/Acme/" matches "brands/acme".
            var decodedPath = HttpUtility.UrlDecode(path) ?? string.Empty;
            if (!brandResult.GetBrandResult.DetailPagePath.TrimStart('/').TrimEnd('/').EqualsIgnoreCase(decodedPath.TrimStart('/').TrimEnd('/')))
            {
                // Any other form of the URL redirects to the brand's DetailPagePath, keeping the
                // query string.
                return Redirect(brandResult.GetBrandResult.DetailPagePath + HttpContext.Request.Url.Query);
            }

            // Records the matched brand id in a new CatalogContext stored in the per-request
            // cache.
            PerRequestCacheManager.Add(CatalogContext.CacheKey, new CatalogContext
            {
                BrandId = brandResult.GetBrandResult.Id
            });

            var brandPage = ContentHelper.GetPage<BrandDetailPage>().Page;
            // The canonical URL is always https, followed by the website's default domain and the
            // brand's detail path.
            brandPage.CanonicalUrl = $"https://{SiteContext.Current.WebsiteDto.GetDefaultDomainName()}{brandResult.GetBrandResult.DetailPagePath}";
            brandPage.AlternateLanguageUrls = brandResult.GetBrandResult.AlternateLanguageUrls;

            // Experiment participation may pick a variant of the page's content, and the handler
            // renders that result.
            var experimentId = ExperimentManager.HandleExperimentParticipation(brandPage.ContentKey);
            return ContentItemActionResultHandler.ResolveActionResult(experimentId, this);
        }
    }
}
