/*
 * Turns a content key into an MVC action result for a page. ResolveActionResult first settles the
 * preview mode. Experiment checks may switch the request into Experiment or Viewing mode, and then
 * the content context is temporarily overridden with the preview language, persona, device type
 * and publish time. It then loads the page, passes through any replacement action such as a
 * redirect or returns 404, and renders the page and its template into a ContentResult. Rendering
 * goes through the cache when the page and settings allow it, and every rendering path ends in
 * RenderViewToString, which sets the controller's model before each view. A context override made
 * for preview is reset after rendering.
 */
namespace Jalnotec.WebFramework.Content
{
    using System;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Net.Http;
    using System.Web;
    using System.Web.Mvc;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Common.Logging;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Enums;
    using Jalnotec.Core.Exceptions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
    using Jalnotec.Core.Plugins.Content;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Integration.Enums;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Content.Services.Interfaces;
    using Jalnotec.WebFramework.Templating;
    using Jalnotec.WebFramework.Theming;
    using Microsoft.Extensions.Hosting;

    public class ContentItemActionResultHandler : IContentItemActionResultHandler, IDependency
    {
        #region Constructors
        
        public ContentItemActionResultHandler(
            Lazy<IContentContextProvider> contentContextProvider,
            IContentHelper contentHelper,
            IContentModeProvider contentModeProvider,
            Lazy<IThemedFileLocator> themedFileLocator,
            Lazy<ITemplateRenderer> templateRenderer,
            ICacheManager cacheManager,
            IContentCacheKeyProvider contentCacheKeyProvider,
            IUnitOfWorkFactory unitOfWorkFactory,
            IHostEnvironment hostEnvironment,
            Lazy<IPerRequestCacheManager> perRequestCacheManager,
            Lazy<IContentItemTemplateRenderer> contentItemTemplateRenderer,
            Lazy<ICdnContentUrlReplacementService> cdnContentUrlReplacementService,
            Lazy<PerformanceSettings> performanceSettings,
            Lazy<ICookieManager> cookieManager)
        {
            this.ContentContextProvider = contentContextProvider;
            this.ContentHelper = contentHelper;
            this.ContentModeProvider = contentModeProvider;
            this.ThemedFileLocator = themedFileLocator;
            this.TemplateRenderer = templateRenderer;
            this.CacheManager = cacheManager;
            this.ContentCacheKeyProvider = contentCacheKeyProvider;
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.HostEnvironment = hostEnvironment;
            this.PerRequestCacheManager = perRequestCacheManager;
            this.ContentItemTemplateRenderer = contentItemTemplateRenderer;
            this.CdnContentUrlReplacementService = cdnContentUrlReplacementService;
            this.PerformanceSettings = performanceSettings;
            this.CookieManager = cookieManager;
        }

        #endregion

        #region Properties
        
        /// <summary>
        /// Collaborators set once by the constructor. Those wrapped in Lazy are created on the
        /// first read of Value, so a request that never reaches, for example, CDN replacement or
        /// cookie reading never resolves those services.
        /// </summary>
        protected readonly Lazy<IContentContextProvider> ContentContextProvider;
        protected readonly IContentHelper ContentHelper;
        protected readonly IContentModeProvider ContentModeProvider;
        protected readonly Lazy<IThemedFileLocator> ThemedFileLocator;
        protected readonly Lazy<ITemplateRenderer> TemplateRenderer;
        protected readonly ICacheManager CacheManager;
        protected readonly IContentCacheKeyProvider ContentCacheKeyProvider;
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly IHostEnvironment HostEnvironment;
        protected readonly Lazy<IPerRequestCacheManager> PerRequestCacheManager;
        protected readonly Lazy<IContentItemTemplateRenderer> ContentItemTemplateRenderer;
        protected readonly Lazy<ICdnContentUrlReplacementService> CdnContentUrlReplacementService;
        protected readonly Lazy<PerformanceSettings> PerformanceSettings;
        protected readonly Lazy<ICookieManager> CookieManager;
        
        #endregion

        #region Methods

        /// <summary>
        /// Resolves the action result that renders the page for the content key.
        /// </summary>
        /// <param name="contentKey">The content key.</param>
        /// <param name="controller">The controller to use for rendering</param>
        /// <param name="previewModeOptions"></param>
        /// <returns>An <see cref="ActionResult"/>.</returns>
        public ActionResult ResolveActionResult(int contentKey, Controller controller, PreviewModeOptions previewModeOptions = null)
        {
            // Read before any preview setup, because that setup can switch the provider into a
            // preview mode. This value is the fallback mode for the page context when no preview
            // mode ends up chosen.
            var originalContentMode = this.ContentModeProvider.CurrentContentMode;

            // An empty options object lets the experiment checks write a chosen mode and publish
            // time into it, so later steps can read its properties without null checks.
            if (previewModeOptions == null)
            {
                previewModeOptions = new PreviewModeOptions();
            }

            this.SetUpPreviewIfRequired(contentKey, originalContentMode, previewModeOptions);

            var getPageResult = this.ContentHelper.GetPage(contentKey);
            // A replacement action such as a redirect wins over rendering. Nothing is rendered,
            // and no preview context reset happens on this path.
            if (getPageResult.ReplacementAction != null)
            {
                // When the redirect carries a returnUrl that is contained in the current path and
                // query, returnUrl is widened to the full current path and query so the query
                // string survives the redirect. Example: returnUrl '/cart' with current
                // '/cart?step=2' becomes '/cart?step=2'; with current '/checkout' it stays
                // '/cart'.
                if (getPageResult.ReplacementAction is RedirectToRouteResult replacementAction && replacementAction.RouteValues["returnUrl"] != null)
                {
                    if (controller.HttpContext?.Request != null && controller.HttpContext.Request.Url() is not null)
                    {
                        var currentUrlWithQueryString = controller.HttpContext.Request.Url().PathAndQuery;
                        if (currentUrlWithQueryString.ContainsCaseInsensitive(replacementAction.RouteValues["returnUrl"].ToString()))
                        {
                            replacementAction.RouteValues["returnUrl"] = currentUrlWithQueryString;
                        }
                    }
                }

                return getPageResult.ReplacementAction;
            }

            if (getPageResult.Page == null)
            {
                return new HttpNotFoundResult();
            }

            // The page context uses the preview mode chosen above if there is one, otherwise the
            // mode the request had on entry.
            PageContext.SetContextTo(getPageResult.Page, controller, previewModeOptions?.ContentMode ?? originalContentMode);

            AbstractTemplatePage? templateAbstractPage = null;

            // A page with a template key is rendered inside that template page; without one,
            // RenderTemplate uses the page as its own template.
            if (getPageResult.Page.TemplateContentKey.HasValue)
            {
                templateAbstractPage = this.ContentHelper.GetPage<AbstractTemplatePage>(getPageResult.Page.TemplateContentKey.Value).Page;
            }

            // The response is marked no-store even when the server-side content cache serves it,
            // so browsers and proxies keep no copy of output that depends on persona, user and
            // preview context.
            HttpContext.Current.Response.Cache.SetNoStore();

            var contentResult = this.RenderTemplate(controller, getPageResult.Page, templateAbstractPage);

            // ContentMode is set whenever preview setup overrode the context, whether the caller
            // asked for it or the experiment checks chose it, so the temporary override is undone
            // in exactly those cases.
            if (previewModeOptions.ContentMode != null)
            {
                this.ContentContextProvider.Value.ResetContext();
            }

            return contentResult;
        }

        /// <summary>
        /// Experiment checks run first because they can fill in ContentMode and PublishedDateTime,
        /// which the second step then turns into an actual context override.
        /// </summary>
        protected void SetUpPreviewIfRequired(int contentKey, ContentMode originalContentMode, PreviewModeOptions previewModeOptions)
        {
            this.SetupPreviewModeForExperiment(contentKey, originalContentMode, previewModeOptions);
            this.SetUpPreviewIfRequired(previewModeOptions);
        }

        /// <summary>
        /// Chooses a preview mode from experiments tied to the content key. It only runs when
        /// Editing is requested, or when nothing is requested and the request is already in Editing
        /// mode; in every other case the options are left as given.
        /// </summary>
        private void SetupPreviewModeForExperiment(int contentKey, ContentMode originalContentMode, PreviewModeOptions previewModeOptions)
        {
            if ((previewModeOptions == null || previewModeOptions.ContentMode == null) && 
                originalContentMode != ContentMode.Editing) return;
            
            if (previewModeOptions?.ContentMode != null && previewModeOptions?.ContentMode != ContentMode.Editing) return;
            
            // The repository is only queried here; nothing in this method writes through the unit
            // of work.
            var experimentRepository = this.UnitOfWorkFactory.GetUnitOfWork().GetTypedRepository<IExperimentRepository>();

            // With experiment mode on, the first match among pending, active and last completed
            // experiments switches to Experiment mode. The publish time is pinned to the
            // experiment's creation time only when this key is the experiment's original content.
            if (this.IsExperimentModeEnabled())
            {
                var pendingExperiment = experimentRepository.GetPendingExperimentByContentKey(contentKey);
                // A pending experiment counts only when this key is its original; a pending
                // experiment found for a variant key falls through to the active check.
                if (pendingExperiment != null && pendingExperiment.OriginalContentKey == contentKey)
                {
                    previewModeOptions.PublishedDateTime = pendingExperiment.CreatedOn;
                    previewModeOptions.ContentMode = ContentMode.Experiment;
                    return;
                }

                var activeExperiment = experimentRepository.GetActiveExperimentByContentKey(contentKey);
                if (activeExperiment != null)
                {
                    if (activeExperiment.OriginalContentKey == contentKey)
                    {
                        previewModeOptions.PublishedDateTime = activeExperiment.CreatedOn;
                    }
                    previewModeOptions.ContentMode = ContentMode.Experiment;
                    return;
                }

                var completedExperiment = experimentRepository.GetLastCompletedExperimentByContentKey(contentKey);
                if (completedExperiment != null)
                {
                    if (completedExperiment.OriginalContentKey == contentKey)
                    {
                        previewModeOptions.PublishedDateTime = completedExperiment.CreatedOn;
                    }
                    previewModeOptions.ContentMode = ContentMode.Experiment;
                    return;
                }
            }
            else
            {
                // Without experiment mode, a pending experiment whose original is another key
                // shows this key in Viewing mode. No publish time is set anywhere on this branch.
                var pendingExperiment = experimentRepository.GetPendingExperimentByContentKey(contentKey);
                if (pendingExperiment != null && pendingExperiment.OriginalContentKey != contentKey)
                {
                    previewModeOptions.ContentMode = ContentMode.Viewing;
                    return;
                }

                var openExperiment = experimentRepository.GetOpenExperimentByContentKey(contentKey);
                if (openExperiment != null)
                {
                    previewModeOptions.ContentMode = ContentMode.Experiment;
                    return;
                }

                // A completed experiment counts only for a key other than its original. If nothing
                // matches, the options keep the mode they came in with, null or Editing.
                var completedExperiment = experimentRepository.GetLastCompletedExperimentByContentKey(contentKey);
                if (completedExperiment != null && contentKey != completedExperiment.OriginalContentKey)
                {
                    previewModeOptions.ContentMode = ContentMode.Experiment;
                    return;
                }
            }
        }

        /// <summary>
        /// Applies a chosen preview mode: switches the mode provider, fills missing language and
        /// persona ids from the current site context, and overrides the content context. Options
        /// without a ContentMode change nothing.
        /// </summary>
        private void SetUpPreviewIfRequired(PreviewModeOptions previewModeOptions)
        {
            if (previewModeOptions != null)
            {
                if (previewModeOptions.ContentMode.HasValue)
                {
                    this.ContentModeProvider.PreviewMode(previewModeOptions.ContentMode.Value);

                    var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();

                    // The filled-in ids are written back into the options, so the caller's object
                    // ends up holding the language and persona actually used.
                    if (!previewModeOptions.LanguageId.HasValue)
                    {
                        previewModeOptions.LanguageId = SiteContext.Current.LanguageDto.Id;
                    }

                    var previewLanguage = unitOfWork.GetRepository<Language>().Get(previewModeOptions.LanguageId.Value);

                    if (!previewModeOptions.PersonaId.HasValue)
                    {
                        previewModeOptions.PersonaId = SiteContext.Current.PersonaDto.Id;
                    }

                    var previewPersona = unitOfWork.GetRepository<Persona>().Get(previewModeOptions.PersonaId.Value);

                    // An unknown persona id ends the request with NotFoundException before the
                    // context override, though the mode provider has already been switched to
                    // preview by then.
                    if (previewPersona == null)
                    {
                        throw new NotFoundException(typeof(Persona), previewModeOptions.PersonaId.Value);
                    }

                    DeviceType deviceType = DeviceType.Default;

                    // A blank device type leaves DeviceType.Default. Any other value must parse as
                    // a DeviceType name, ignoring case, or an ArgumentException is thrown.
                    if (!StringExtensions.IsBlank(previewModeOptions.DeviceType) &&
                        !Enum.TryParse(previewModeOptions.DeviceType, true, out deviceType))
                    {
                        throw new ArgumentException("A DeviceType was not found for the value " + previewModeOptions.DeviceType);
                    }

                    // The override carries the published time, which stays null unless the caller
                    // or the experiment checks set it.
                    this.ContentContextProvider.Value.TemporarilyOverrideContext(
                        previewLanguage,
                        previewPersona,
                        deviceType,
                        previewModeOptions.PublishedDateTime);
                }
            }
        }

        /// <summary>
        /// Virtual so a subclass can change how experiment mode is detected. It needs both a valid
        /// CMS signature and an ExperimentMode query value equal to 'True' ignoring case: 'true'
        /// passes, '1' does not.
        /// </summary>
        protected virtual bool IsExperimentModeEnabled()
        {
            return this.ContentModeProvider.HasValidCmsSignature &&
                   HttpContextProvider.Current.HttpContext.GetQueryStringValue("ExperimentMode").EqualsIgnoreCase(bool.TrueString);
        }

        private ContentResult RenderTemplate(Controller controller, AbstractPage abstractPage, AbstractPage? templateAbstractPage)
        {
            if (templateAbstractPage == null)
            {
                templateAbstractPage = abstractPage;
            }

            string content;

            // Caching needs all four conditions: the page does not opt out, the host is not
            // development, and both content-helper checks pass. Failing any one renders fresh on
            // every request.
            if (!abstractPage.DisableCache &&
                !this.HostEnvironment.IsDevelopment() &&
                this.ContentHelper.CanCacheContentIfSettingsAllowIt() &&
                this.ContentHelper.SettingsAllowCachingContent())
            {
                content = this.RetrieveFromCache(controller, abstractPage, templateAbstractPage);
            }
            else
            {
                content = this.ActuallyRenderTemplate(controller, abstractPage, templateAbstractPage);
            }

            var contentResult = new ContentResult
            {
                Content = content,
                // The content type the caller gave the response (text/html unless set, text/plain for robots.txt).
                ContentType = controller.Response.ContentType
            };

            return contentResult;
        }

        private string RetrieveFromCache(Controller controller, AbstractPage abstractPage, AbstractPage templateAbstractPage)
        {
            // Stays null for AJAX requests, so AJAX cache entries never change key when the search
            // index is rebuilt.
            DateTimeOffset? lastIndexRebuildTime = null;
            if (this.ContentHelper.SettingsAllowCachingContent() && !controller.Request.IsAjaxRequest())
            {
                // The last successful search index rebuild time is itself cached for 75 seconds. A
                // new rebuild therefore changes the keys of non-AJAX page entries within about
                // that time, and the old entries are left to expire.
                lastIndexRebuildTime = this.CacheManager.Get("GetLastIndexRebuildTime", this.GetLastIndexRebuildTime, TimeSpan.FromSeconds(75));
            }

            // The key holds every value here that can change the output: page, template, AJAX
            // flag, lower-cased path and query, persona, language, device, user, currency,
            // bill-to, ship-to, whether the NavigationMode cookie is 'Vmi', and the rebuild time.
            // A missing user, bill-to or ship-to leaves an empty segment between two underscores.
            var key = this.ContentCacheKeyProvider.BuildKey($"RenderTemplate_{abstractPage.Id}_{templateAbstractPage.Id}_" +
                                                            $"{controller.Request.IsAjaxRequest()}_" +
                                                            $"{controller.Request.ActualUrl().PathAndQuery.ToLower()}_{SiteContext.Current.PersonaDto.Id}_{SiteContext.Current.LanguageDto.Id}_" +
                                                            $"{SiteContext.Current.DeviceType}_{SiteContext.Current.UserProfileDto?.Id}_{SiteContext.Current.CurrencyDto.Id}_" +
                                                            $"{SiteContext.Current.BillTo?.Id}_{SiteContext.Current.ShipTo?.Id}_" +
                                                            $"{this.CookieManager.Value.Get("NavigationMode") == "Vmi"}_" +
                                                            $"{lastIndexRebuildTime}");

            // On a miss the page is rendered and stored for the helper's content cache time; a hit
            // returns the stored string without rendering any view.
            var result = this.CacheManager.Get(
                    key,
                    () => this.ActuallyRenderTemplate(controller, abstractPage, templateAbstractPage),
                    this.ContentHelper.TimeToCacheContent());
            return result;
        }

        /// <summary>
        /// Renders by page kind and then, for non-AJAX requests, wraps the result in the full
        /// layout with the requested page as model.
        /// </summary>
        private string ActuallyRenderTemplate(Controller controller, AbstractPage abstractPage, AbstractPage templateAbstractPage)
        {
            string content;
            // Robots.txt is matched by runtime type name, so any class named RobotsTxt takes this
            // path. Its output is trimmed and, without a valid CMS signature, returned as is,
            // skipping the layout wrap below.
            if (abstractPage.GetType().Name == nameof(RobotsTxt))
            {
                content = this.RenderViewToString("~/SystemResources/Views/Pages/RobotsTxt/Standard.cshtml", abstractPage, controller).Trim();
                if (!this.ContentModeProvider.HasValidCmsSignature)
                {
                    return content;
                }

                // For CMS sessions the text goes through the body template renderer and then
                // continues to the layout wrap like other pages.
                content = this.ContentItemTemplateRenderer.Value.RenderTemplateForBody(content);
            }
            else if (abstractPage is IMobileContent)
            {
                // Mobile app pages render the template, and the callback places the rendered html
                // into the mobile page view with the template page as its model.
                content = this.ContentItemTemplateRenderer.Value.RenderTemplate(templateAbstractPage, (html) =>
                {
                    var renderingModel = new PageRenderingModel
                    {
                        RenderedHtml = html,
                        Page = templateAbstractPage
                    };
                    return this.RenderViewToString("~/SystemResources/Views/Pages/MobileAppPage/Standard.cshtml", renderingModel, controller);
                });
            }
            else if (abstractPage is INavigationPage)
            {
                // Navigation-only pages render a fixed view with the page itself as model, then
                // pass through body template rendering.
                content = this.RenderViewToString("~/SystemResources/Views/Pages/NavigationOnly.cshtml", abstractPage, controller);
                content = this.ContentItemTemplateRenderer.Value.RenderTemplateForBody(content);
            }
            else
            {
                content = this.ContentItemTemplateRenderer.Value.RenderTemplate(templateAbstractPage, (html) =>
                {
                    var renderingModel = new PageRenderingModel
                    {
                        RenderedHtml = html,
                        Page = templateAbstractPage
                    };
                    return this.RenderViewToString("~/SystemResources/Views/Pages/Page.cshtml", renderingModel, controller);
                });
            }

            // AJAX requests get only the inner content, without the layout.
            if (HttpContextProvider.Current.HttpContext.Request.IsAjaxRequest())
            {
                return content;
            }

            var pageRenderingModel = new PageRenderingModel
            {
                RenderedHtml = content,
                Page = abstractPage,
            };

            // The outer layout gets the requested page, not its template.
            content = this.RenderViewToString("~/SystemResources/Views/Pages/PageWithLayout.cshtml", pageRenderingModel, controller);

            return content;
        }

        /// <summary>
        /// Renders a view by path into a string using the controller's context. The model is
        /// assigned to the controller's ViewData, so each call replaces the model the previous call
        /// set.
        /// </summary>
        public string RenderViewToString(string viewName, object model, Controller controller)
        {
            controller.ViewData.Model = model;

            using (var sw = new StringWriter())
            {
                // The view is looked up with an empty master name; a missing view throws
                // ArgumentException naming the path.
                var viewData = ViewEngines.Engines.FindView(controller.ControllerContext, viewName, string.Empty);
                if (viewData.View == null)
                {
                    throw new ArgumentException("It looks like no view was found at '" + viewName + "'. Double check you have the path correct.");
                }

                var viewContext = new ViewContext(controller.ControllerContext, viewData.View, controller.ViewData, controller.TempData, sw);
                viewData.View.Render(viewContext, sw);
                var content = sw.GetStringBuilder().ToString();

                // With CDN for user files enabled, URLs in the rendered text are rewritten with
                // the configured CDN prefix. This applies to every view rendered here, inner views
                // and layout alike.
                if (this.PerformanceSettings.Value.EnableCdnForUserFiles)
                {
                    content = this.CdnContentUrlReplacementService.Value.ReplaceUrlsWithCdnUrlsInContent(this.PerformanceSettings.Value.CdnPrefix, content);
                }

                return content;
            }
        }

        /// <summary>
        /// Returns when the most recent successful RebuildSearchIndex job ended, or null when the
        /// job definition or any successful run is missing. Rows are ordered by EndDateTime
        /// descending before the status filter, so the latest success is taken, not the latest run.
        /// </summary>
        private DateTimeOffset? GetLastIndexRebuildTime()
        {
            var jobDefinitionName = JobDefinitionStandardJobName.RebuildSearchIndex.ToString();

            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();

            var jobDefinition = unitOfWork.GetTypedRepository<IJobDefinitionRepository>().GetByStandardName(jobDefinitionName);
            if (jobDefinition == null)
            {
                return null;
            }

            return unitOfWork.GetRepository<IntegrationJob>().GetTable()
                .Where(o => o.JobDefinitionId == jobDefinition.Id)
                .OrderByDescending(o => o.EndDateTime)
                .FirstOrDefault(o => o.Status == IntegrationJobStatus.Success.ToString())?.EndDateTime;
        }
        
        #endregion
    }
}
