/*
 * An abstract MVC controller base class that prepares site context around every request and routes
 * views through the theme system. Initialize runs before the action filters. It marks
 * token-bearing authenticated requests as authenticated and sets the thread culture from the
 * request's language. OnActionExecuting then resolves the website from the request domain, runs
 * content initialization and ensures a cache-id cookie exists. OnActionExecuted rejects mismatched
 * microsite routes with a 404. The unit of work, cookie manager and localizer are resolved lazily
 * from the dependency locator and shared by these steps for the life of one controller instance.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Theming;

namespace Jalnotec.WebFramework.Mvc
{
    [HandleErrorWithLogging]
    public abstract class BaseController : Controller
    {
        /// <summary>
        /// Backing fields for the lazy members below; each is filled on first access and reused for
        /// the rest of this controller instance.
        /// </summary>
        private IUnitOfWork unitOfWork;
        private ICookieManager cookieManager;
        private Localizer localizer;

        /// <summary>
        /// The factory is resolved here only when the constructor did not supply a unit of work;
        /// later calls return the same instance.
        /// </summary>
        protected IUnitOfWork UnitOfWork => this.unitOfWork ?? (this.unitOfWork = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork());

        protected ICookieManager CookieManager => this.cookieManager ?? (this.cookieManager = DependencyLocator.Current.GetInstance<ICookieManager>());

        protected BaseController()
        {
        }

        /// <summary>
        /// Supplying the factory here lets UnitOfWork skip the dependency locator entirely.
        /// </summary>
        protected BaseController(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.unitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            // The website is looked up by the request's domain, and its id goes to the content
            // initializer before the action runs.
            Guid websiteId = this.UnitOfWork.GetTypedRepository<IWebsiteRepository>().GetIdByDomain(filterContext.HttpContext.GetDomainPageUrl());
            DependencyLocator.Current.GetInstance<IContentInitializer>().Run(websiteId);

            // A new GUID cookie is issued only when the client has none, so an existing cache id
            // is kept across requests.
            if (this.CookieManager.Get("JalnotecCacheId") == null)
            {
                this.CookieManager.Add("JalnotecCacheId", Guid.NewGuid().ToString(), null);
            }

            base.OnActionExecuting(filterContext);
        }

        /// <summary>
        /// In MVC this runs before any action filter, so the culture set here is already in effect
        /// for OnActionExecuting and the action.
        /// </summary>
        protected override void Initialize(RequestContext requestContext)
        {
            // An access_token query key in any letter case, on an already authenticated request,
            // makes the authentication service mark that user name as authenticated.
            if (requestContext.HttpContext.Request.QueryString.AllKeys.Any(o => o.EqualsIgnoreCase("access_token")) && requestContext.HttpContext.User.Identity.IsAuthenticated)
            {
                DependencyLocator.Current.GetInstance<IAuthenticationService>().SetUserAsAuthenticated(requestContext.HttpContext.User.Identity.Name);
            }

            // Controllers that carry the attribute, directly or through a base class, keep the
            // thread's existing culture.
            if (!this.GetType().GetCustomAttributes(typeof(IgnoresContextLanguageForThreadsCultureAttribute), true).Any())
            {
                LanguageDto languageDto = this.GetLanguage(requestContext);
                if (languageDto != null)
                {
                    // Only CurrentCulture is changed. CreateSpecificCulture turns a neutral code
                    // into a specific culture, for example "fr" becomes fr-FR.
                    Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(languageDto.LanguageCode);
                }
            }

            base.Initialize(requestContext);
        }

        /// <summary>
        /// The language is picked in order. A non-blank SetContextLanguageCode query value takes
        /// the site context language. Otherwise a CurrentLanguageId cookie that parses as a GUID
        /// selects the matching cached language. Failing both, the site context language is used.
        /// </summary>
        private LanguageDto GetLanguage(RequestContext requestContext)
        {
            if (!requestContext.HttpContext.Request.QueryString.Get("SetContextLanguageCode").IsBlank())
            {
                return SiteContext.Current.LanguageDto;
            }

            Guid languageId;
            if (Guid.TryParse(this.CookieManager.Get("CurrentLanguageId"), out languageId))
            {
                // Returns null when the cookie's id matches no cached language, so Initialize then
                // sets no culture, even though the site context has one.
                return this.UnitOfWork.GetTypedRepository<ILanguageRepository>().GetCachedLanguages().FirstOrDefault(o => o.Id == languageId);
            }

            return SiteContext.Current.LanguageDto;
        }

        /// <summary>
        /// Created on first use and kept for this controller instance.
        /// </summary>
        public Localizer T => this.localizer ?? (this.localizer = DependencyLocator.Current.GetInstance<ITranslationLocalizer>().Create());

        protected override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            // A top-level action whose route carries a microSite value must match the site
            // context's microsite, ignoring case, or it becomes a 404. Child actions are skipped,
            // so only the outer request checks this.
            if (filterContext?.Controller?.ViewData != null && !filterContext.IsChildAction && this.ControllerContext.RouteData.Values["microSite"] != null && !SiteContext.Current.Microsite.EqualsIgnoreCase(this.ControllerContext.RouteData.Values["microSite"].ToString()))
            {
                throw new HttpException(404, "MicroSite route value did not match a micrositeid for the given website, this is a page not found");
            }

            base.OnActionExecuted(filterContext);
        }

        /// <summary>
        /// Defaults the view name to the current action name and stores a non-null model in
        /// ViewData before choosing how to render.
        /// </summary>
        protected override ViewResult View(string viewName, string masterName, object model)
        {
            if (viewName.IsBlank())
            {
                viewName = this.RouteData.Values["action"].ToString();
            }
            if (model != null)
            {
                this.ViewData.Model = model;
            }
            // Area views, and names under ~/SystemResources/ such as
            // ~/SystemResources/Views/Error.cshtml, use the standard view lookup. All other views
            // go through ThemedViewResult, which gets this controller's ViewData, TempData and
            // view engines.
            if (this.RouteData.DataTokens["area"] != null || viewName.StartsWithIgnoreCase("~/SystemResources/"))
            {
                return base.View(viewName, masterName, model);
            }

            return new ThemedViewResult(viewName, this.ControllerContext)
            {
                MasterName = masterName,
                ViewData = this.ViewData,
                TempData = this.TempData,
                ViewEngineCollection = this.ViewEngineCollection
            };
        }

        /// <summary>
        /// Mirrors View for partial views, with the same name default, model handling and area or
        /// system-resource split, but no master page.
        /// </summary>
        protected override PartialViewResult PartialView(string viewName, object model)
        {
            if (viewName.IsBlank())
            {
                viewName = this.RouteData.Values["action"].ToString();
            }
            if (model != null)
            {
                this.ViewData.Model = model;
            }
            if (this.RouteData.DataTokens["area"] != null || viewName.StartsWithIgnoreCase("~/SystemResources/"))
            {
                return base.PartialView(viewName, model);
            }

            return new ThemedPartialViewResult(viewName, this.ControllerContext)
            {
                ViewData = this.ViewData,
                TempData = this.TempData,
                ViewEngineCollection = this.ViewEngineCollection
            };
        }
    }
}
