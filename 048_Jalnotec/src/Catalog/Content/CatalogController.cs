/*
 * Serves catalog and search pages. CategoryProduct may first switch the site language when the
 * first path segment names a non-default catalog root for another language. It then resolves the
 * request path to a catalog page model through the API controller and returns the not-found page
 * or a redirect. Otherwise it stores a catalog context in the per-request cache and renders the
 * product detail or product list page picked by experiment participation. Search redirects any
 * request whose path differs from the search path, then renders the list page with search titles.
 */
namespace Jalnotec.Catalog.Content
{
    using System.Linq;
    using System.Web.Http.Results;
    using System.Web.Mvc;

    using Jalnotec.Catalog.SystemSettings;
    using Jalnotec.Catalog.WebApi.V1;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Plugins.Catalog;
    using Jalnotec.Core.Plugins.Experiments;
    using Jalnotec.Data.Entities;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Mvc;

    [DependencyOrder(900)]
    public class CatalogController : BaseController
    {
        protected readonly IDependencyLocator DependencyLocator;
        protected readonly IContentHelper ContentHelper;
        protected readonly IContentItemActionResultHandler ContentItemActionResultHandler;
        protected readonly IPerRequestCacheManager PerRequestCacheManager;
        protected readonly IExperimentManager ExperimentManager;
        protected readonly ISearchPathBuilder SearchPathBuilder;
        protected readonly ICatalogPathBuilder CatalogPathBuilder;
        protected readonly CatalogUrlSettings CatalogUrlSettings;
        protected readonly ISiteContextService SiteContextService;

        public CatalogController(IContentHelper contentHelper, IDependencyLocator dependencyLocator, IUnitOfWorkFactory unitOfWorkFactory, IContentItemActionResultHandler contentItemActionResultHandler, IPerRequestCacheManager perRequestCacheManager, IExperimentManager experimentManager, ICatalogPathBuilder catalogPathBuilder, CatalogUrlSettings catalogUrlSettings, ISiteContextServiceFactory siteContextServiceFactory)
            : base(unitOfWorkFactory)
        {
            this.DependencyLocator = dependencyLocator;
            this.ContentHelper = contentHelper;
            this.ContentItemActionResultHandler = contentItemActionResultHandler;
            this.PerRequestCacheManager = perRequestCacheManager;
            this.ExperimentManager = experimentManager;
            // The search path builder is not injected like the other services but pulled from the
            // dependency locator once, at construction.
            this.SearchPathBuilder = dependencyLocator.GetInstance<ISearchPathBuilder>();
            this.CatalogPathBuilder = catalogPathBuilder;
            this.CatalogUrlSettings = catalogUrlSettings;
            // The site context service is taken from the factory once and kept for the
            // controller's lifetime; CategoryProduct uses it to change the language.
            this.SiteContextService = siteContextServiceFactory.GetSiteContextService();
		}

        /// <summary>
        /// The result depends on what the request path resolves to. Nothing usable gives a 404 with
        /// the not-found content page, and a replacement product or a pending redirect gives a
        /// redirect. A product gives the detail page, and a category or brand gives the list page.
        /// </summary>
        public ActionResult CategoryProduct()
        {
            var originalPath = this.HttpContext.Request.Path;

            // True only when the query string carries AutoSwitchContext=false in any letter case,
            // and then the language switch below is skipped.
            var autoSwitchContext = this.HttpContext.GetQueryStringValue("AutoSwitchContext").EqualsIgnoreCase("false");

            if (!this.CatalogUrlSettings.CatalogRootPath.IsBlank() && !autoSwitchContext)
            {
                var catalogUrlRoots = this.CatalogPathBuilder.GetValidCatalogUrlRootsExtended();
                // Takes the first path segment: "/produkte/tools/drill/" is trimmed to
                // "produkte/tools/drill" and gives "produkte". A bare "/" gives an empty string,
                // since Split always returns at least one element.
                var catalogRoot = originalPath.ToString().Trim('/').Split('/')[0];
                // The segment is matched against each root's translation ignoring case, and the
                // first match wins.
                var valids = catalogUrlRoots.FirstOrDefault(o => catalogRoot.EqualsIgnoreCase(o.Translation));
                // The language changes only for a non-default root that carries a language id
                // different from the current one. The default root therefore never switches
                // language, and a root already in the current language makes no call.
                if (valids != null && !valids.IsDefault && valids.LanguageId.HasValue && valids.LanguageId != SiteContext.Current.LanguageDto.Id)
                {
                    this.SiteContextService.SetLanguage(valids.LanguageId);
                }
            }

            var catalogPageModel = this.GetCatalogPageModel();
            // && binds tighter than ||, so a 404 comes when there is no model at all, or when the
            // model has no category, no product id and no brand id.
            if (catalogPageModel == null || catalogPageModel.Category == null && !catalogPageModel.ProductId.HasValue && !catalogPageModel.BrandId.HasValue)
            {
                // The status is set before the content page is resolved, so the not-found page is
                // sent with 404 rather than 200.
                this.Response.StatusCode = 404;
                var contentKey = this.ContentHelper.GetPage<NotFoundErrorPage>().Page.ContentKey;
                return this.ContentItemActionResultHandler.ResolveActionResult(contentKey, this);
            }

            // Replacement products are checked before NeedRedirect, so they go to the canonical
            // path even when a redirect URL is also set.
            if (catalogPageModel.IsReplacementProduct)
            {
                return this.Redirect(catalogPageModel.CanonicalPath);
            }

            if (catalogPageModel.NeedRedirect)
            {
                return this.Redirect(catalogPageModel.RedirectUrl);
            }

            // Stores the category and product ids under "CatalogContext_Current" for code running
            // later in this request; the category id is null when the model has no category.
            this.PerRequestCacheManager.Add("CatalogContext_Current", new CatalogContext
                                        {
                                            CategoryId = catalogPageModel.Category?.Id,
                                            ProductId = catalogPageModel.ProductId
                                        });
            int actionResultContentKey;
            // A product id takes precedence, so a model with both a category and a product renders
            // the detail page.
            if (catalogPageModel.ProductId != null)
            {
                var contentPage = this.ContentHelper.GetPage<ProductDetailPage>().Page;
                contentPage.CatalogPage = catalogPageModel;
                // The experiment manager may return a variant's content key instead of the page's
                // own, and the returned key is what gets rendered.
                actionResultContentKey = this.ExperimentManager.HandleExperimentParticipation(contentPage.ContentKey);
            }
            else
            {
                var contentPage = this.ContentHelper.GetPage<ProductListPage>().Page;

                contentPage.CatalogPage = catalogPageModel;
                actionResultContentKey = this.ExperimentManager.HandleExperimentParticipation(contentPage.ContentKey);
                // When the chosen key is a list page, that page gets the primary page's Open Graph
                // image. The as cast yields null for any other page type, which is then left
                // unchanged.
                var page = this.ContentHelper.GetPage(actionResultContentKey).Page as ProductListPage;
                if (page != null)
                {
                    page.OpenGraphImage = contentPage.OpenGraphImage;
                    
                }
            }

            return this.ContentItemActionResultHandler.ResolveActionResult(actionResultContentKey, this);
        }

        /// <summary>
        /// Calls the API controller for this path and waits synchronously on the result; a result
        /// that is not a 200 with a catalog page gives null.
        /// </summary>
        protected virtual CatalogPageModel GetCatalogPageModel() =>
            (this.DependencyLocator.GetInstance<CategoriesV1Controller>()
                .GetAsync(this.HttpContext.Request.Path)
                .Result as OkNegotiatedContentResult<CatalogPageModel>)?.Content;

        public ActionResult Search(string criteria = null)
        {
            // Both paths lose leading and trailing slashes so that "/search/" and "search" compare
            // equal; the comparison also ignores case.
            var searchPath = this.SearchPathBuilder.GetSearchPath(null).TrimStart('/').TrimEnd('/');
            var requestPath = this.Request.Path.ToString().TrimStart('/').TrimEnd('/');
            if (!searchPath.EqualsIgnoreCase(requestPath))
            {
                // Keeps the scheme, host and query string and swaps only the path text: with
                // search path "search", a request for "/find?q=x" becomes "/search?q=x".
                return this.Redirect(this.Request.ActualUrl().ToString().Replace(requestPath, searchPath));
            }

            var primaryPage = this.ContentHelper.GetPage<ProductListPage>().Page;
            var contentPageKey = this.ExperimentManager.HandleExperimentParticipation(primaryPage.ContentKey);
            // The experiment may pick a variant page, which is cast to ProductListPage and changed
            // in place.
            var searchPage = this.ContentHelper.GetPage(contentPageKey).Page as ProductListPage;
            // No catalog model applies to a search, so any model left on the page object is
            // cleared.
            searchPage.CatalogPage = null;
            // Keywords, description and title all receive the same localized "Search Results"
            // text.
            searchPage.MetaKeywords = searchPage.MetaDescription = searchPage.Title = this.T("Search Results");
            // The canonical URL is the search path itself, so query strings are not part of it.
            searchPage.CanonicalUrl = "/" + searchPath;
            // Open Graph values come from the primary page, so a variant shows the base page's
            // image and title.
            searchPage.OpenGraphImage = primaryPage.OpenGraphImage;
            searchPage.OpenGraphTitle = primaryPage.OpenGraphTitle;
            return this.ContentItemActionResultHandler.ResolveActionResult(searchPage.ContentKey, this);
        }
    }
}
