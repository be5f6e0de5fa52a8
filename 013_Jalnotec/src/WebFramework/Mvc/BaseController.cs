/*
 * Base MVC controller that prepares each request before its action runs and routes views through
 * the theme. Initialize runs first: it may mark an access_token user as authenticated and sets the
 * thread culture from the chosen language. OnActionExecuting then resolves the website id, runs
 * the content initializer and ensures the cache-id cookie. OnActionExecuted rejects a mismatched
 * microSite route value with a 404. UnitOfWork, CookieManager and T are resolved lazily from
 * DependencyLocator and kept for the controller's lifetime.
 */
using System;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Routing;
using Jalnotec.WebFramework.Theming;

namespace Jalnotec.WebFramework.Mvc
{
    using Jalnotec.Data.Entities.Dtos;

    public abstract partial class BaseController : Controller
    {
        /// <summary>
        /// Set by the factory constructor or created on first UnitOfWork access, so every
        /// repository call of this controller uses the same instance.
        /// </summary>
        private IUnitOfWork unitOfWork;
        private ICookieManager cookieManager;
        private Localizer localizer;

        protected IUnitOfWork UnitOfWork => this.unitOfWork
                                            ?? (this.unitOfWork = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork());

        protected ICookieManager CookieManager => this.cookieManager ?? (this.cookieManager = DependencyLocator.Current.GetInstance<ICookieManager>());

        protected BaseController()
        {
        }

        /// <summary>
        /// Takes the unit of work from the given factory at once, so UnitOfWork never asks
        /// DependencyLocator for a factory.
        /// </summary>
        protected BaseController(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.unitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            // The website is resolved on every action and handed to the content initializer before
            // the action runs.
            var websiteId = this.UnitOfWork.GetTypedRepository<IWebsiteRepository>().GetIdUsingReferrerOrHost(filterContext.HttpContext);
            DependencyLocator.Current.GetInstance<IContentInitializer>().Run(websiteId);

            // Gives each visitor a JalnotecCacheId cookie on the first request and keeps an
            // existing one unchanged.
            if (this.CookieManager.Get("JalnotecCacheId") == null)
            {
                this.CookieManager.Add("JalnotecCacheId", Guid.NewGuid().ToString());
            }

            base.OnActionExecuting(filterContext);
        }

        protected override void Initialize(RequestContext requestContext)
        {
            // The user name is passed to SetUserAsAuthenticated only when the request carries a
            // non-blank access_token query value and is already authenticated.
            if (!requestContext.HttpContext.GetQueryStringValue("access_token").IsBlank() && requestContext.HttpContext.User.Identity.IsAuthenticated)
            {
                DependencyLocator.Current.GetInstance<IAuthenticationService>().SetUserAsAuthenticated(requestContext.HttpContext.User.Identity.Name);
            }

            // The attribute lookup inherits, so subclasses of a marked controller also keep the
            // thread culture unchanged.
            if (!this.GetType().GetCustomAttributes(typeof(IgnoresContextLanguageForThreadsCultureAttribute), true).Any())
            {
                var language = this.GetLanguage(o => requestContext.HttpContext.GetQueryStringValue(o));
                if (language != null)
                {
                    try
                    {
                        // Only CurrentCulture changes, not CurrentUICulture. A language code that
                        // CreateSpecificCulture rejects leaves the culture as it was.
                        Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(language.LanguageCode);
                    }
                    catch
                    {
                        // Ignored
                    } 
                }
            }

            base.Initialize(requestContext);
        }

        /// <summary>
        /// Logs a debug message naming the current website and returns that same text as the
        /// response content.
        /// </summary>
        protected ActionResult SpireWebsiteResponse()
        {
            var debugMessage = $"The current website {SiteContext.Current.WebsiteDto.Name} is configured to be a Spire website and cannot return Classic CMS pages. This data is cached.";
            LogHelper.For(this).Debug(debugMessage);
            return this.Content(debugMessage);
        }

        /// <summary>
        /// Chooses the language in this order. A non-blank SetContextLanguageCode query value gives
        /// the site context language. Otherwise a CurrentLanguageId cookie that parses as a Guid
        /// gives the matching cached language, or null when none matches, which leaves the culture
        /// unchanged. A missing or malformed cookie falls back to the site context language.
        /// </summary>
        private Jalnotec.Data.Entities.Dtos.LanguageDto GetLanguage(Func<string, string> getQueryString)
        {
            if (!getQueryString("SetContextLanguageCode").IsBlank())
            {
                return SiteContext.Current.LanguageDto;
            }

            if (Guid.TryParse(this.CookieManager.Get("CurrentLanguageId"), out var languageId))
            {
                return this.UnitOfWork.GetTypedRepository<ILanguageRepository>().GetCachedLanguages().FirstOrDefault(o => o.Id == languageId);
            }

            return SiteContext.Current.LanguageDto;
        }

        /// <summary>
        /// Created once per controller instance, on first use.
        /// </summary>
        public Localizer T => this.localizer ?? (this.localizer = DependencyLocator.Current.GetInstance<ITranslationLocalizer>().Create());

        protected override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            // Throws only for a top-level action whose microSite route value exists and differs,
            // ignoring case, from the site context's microsite. In that case base.OnActionExecuted
            // is skipped.
            if (filterContext?.Controller?.ViewData != null && !filterContext.IsChildAction && this.ControllerContext.RouteData.Values["microSite"] != null &&
                !SiteContext.Current.Microsite.EqualsIgnoreCase(this.ControllerContext.RouteData.Values["microSite"].ToString()))
            {
                throw new HttpException(404, "MicroSite route value did not match a microSiteId for the given website, this is a page not found");
            }

            base.OnActionExecuted(filterContext);
        }

        /// <summary>
        /// A blank view name becomes the action name. Area views and ~/SystemResources/ paths use
        /// standard MVC lookup. All other views are resolved through the current theme, carrying
        /// this controller's ViewData, TempData and view engines.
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

            if (this.RouteData.DataTokens["area"] != null || viewName.StartsWithIgnoreCase("~/SystemResources/"))
            {
                return base.View(viewName, masterName, model);
            }

            return new ThemedViewResult(viewName, this.ControllerContext)
            {
                MasterName = masterName,
                ViewData = this.ViewData,
                TempData = this.TempData,
                ViewEngineCollection = this.ViewEngineCollection,
            };
        }

        protected override PartialViewResult PartialView(string viewName, object model)
        {
            if (this.RouteData == null)
            {
                // Without route data there is no action name or area to consult, so the result
                // carries only the model in a fresh ViewData.
                return new PartialViewResult { ViewData = new ViewDataDictionary { Model = model } };
            }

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
                ViewEngineCollection = this.ViewEngineCollection,
            };
        }
    }
}
