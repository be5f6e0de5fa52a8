/*
 * Serves CMS content over MVC. Requests arrive by content key (Item), by variant (VariantRoot), by
 * URL (GetByUrl) or for the maintenance page. GetByUrl and Maintenance each resolve their request
 * to a content key and then call Item. Item packs its query options into PreviewModeOptions and
 * passes rendering to the injected action-result handler. GetByUrl also reconciles the requested
 * URL with the current language, either by redirecting to the page's own URL or by switching the
 * site language and resetting the content context before rendering. Websites whose CMS type is
 * Spire get SpireWebsiteResponse instead of any content lookup.
 */
namespace Jalnotec.WebFramework.Content
{
    using System;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Web;
    using System.Web.Mvc;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Content;
    using Jalnotec.Core.Plugins.Experiments;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Content.Services;
    using Jalnotec.WebFramework.Content.Services.Interfaces;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.WebFramework.Routing;
    using Jalnotec.WebFramework.Templating;

#pragma warning disable CS1570     // XML comment has badly formed XML

    /// <summary>
    /// ContentController
    /// </summary>
    public class ContentController : BaseController
    {
        /// <summary>
        /// Most services are wrapped in Lazy, so each one is resolved only when an action first
        /// reads its Value.
        /// </summary>
        protected readonly Lazy<IContentContextProvider> ContentContextProvider;
        protected readonly Lazy<IRetrievalService> RetrievalService;
        protected readonly Lazy<ISiteContextServiceFactory> SiteContextServiceFactory;
        protected readonly Lazy<IUrlService> UrlService;

        /// <summary>
        /// Taken directly rather than through Lazy; Item relies on it to turn every resolved
        /// content key into a response.
        /// </summary>
        protected readonly IContentItemActionResultHandler ContentItemActionResultHandler;
        protected readonly Lazy<IUrlProvider> UrlProvider;
        protected readonly Lazy<IContentVariantEngine> ContentVariantEngine;
        protected readonly Lazy<IContentModeProvider> ContentModeProvider;
        protected readonly Lazy<ITemplateRenderer> TemplateRenderer;
        protected readonly Lazy<IExperimentManager> ExperimentManager;
        protected readonly Lazy<IContentItemTemplateRenderer> ContentItemTemplateRenderer;

        public ContentController(
            Lazy<IContentContextProvider> contentContextProvider,
            Lazy<IRetrievalService> retrievalService,
            IUnitOfWorkFactory unitOfWorkFactory,
            Lazy<IUrlService> urlService,
            Lazy<ISiteContextServiceFactory> siteContextServiceFactory,
            IContentItemActionResultHandler contentItemActionResultHandler,
            Lazy<IUrlProvider> urlProvider,
            Lazy<IContentVariantEngine> contentVariantEngine,
            Lazy<IContentModeProvider> contentModeProvider,
            Lazy<ITemplateRenderer> templateRenderer,
            Lazy<IExperimentManager> experimentManager,
            Lazy<IContentItemTemplateRenderer> contentItemTemplateRenderer)
            : base(unitOfWorkFactory)
        {
            this.ContentContextProvider = contentContextProvider;
            this.RetrievalService = retrievalService;
            this.UrlService = urlService;
            this.SiteContextServiceFactory = siteContextServiceFactory;
            this.ContentItemActionResultHandler = contentItemActionResultHandler;
            this.UrlProvider = urlProvider;
            this.ContentVariantEngine = contentVariantEngine;
            this.ContentModeProvider = contentModeProvider;
            this.TemplateRenderer = templateRenderer;
            this.ExperimentManager = experimentManager;
            this.ContentItemTemplateRenderer = contentItemTemplateRenderer;
        }

        public ContentController()
        {
        }

        /// <summary>
        /// Handles the request for the specified content item.
        /// </summary>
        /// <param name="id">ContentItem ContentKey</param>
        /// <param name="languageId">ContentItem Language</param>
        /// <param name="personaId">ContentItem Persona</param>
        /// <param name="deviceType">ContentItem DeviceType</param>
        /// <param name="mode">ContentItem ContentMode</param>
        /// <param name="publishedDateTime">ContentItem Published Date Time</param>
        /// <returns></returns>
        [HttpGet]
        public virtual ActionResult Item(int id, Guid? languageId = null, Guid? personaId = null, string deviceType = "", string mode = "", DateTimeOffset? publishedDateTime = null)
        {
            // A blank mode leaves ContentMode null and is not parsed; any non-blank text goes
            // through ToEnum. For example, mode="" gives a null ContentMode, and the other options
            // pass through as given.
            var presentationOptions = new PreviewModeOptions
            {
                LanguageId = languageId,
                PersonaId = personaId,
                DeviceType = deviceType,
                ContentMode = mode.IsBlank() ? null : (ContentMode?)mode.ToEnum<ContentMode>(), 
                PublishedDateTime = publishedDateTime
            };

            // The handler receives this controller, so it can build the result against the current
            // request.
            return this.ContentItemActionResultHandler.ResolveActionResult(id, this, presentationOptions);
        }

        [HttpGet]
        public virtual ActionResult VariantRoot(int id)
        {
            // A variant can map to several content keys, and only the first is used.
            // FirstOrDefault yields 0 for an empty list, which is treated as not found.
            var contentKey = this.UnitOfWork.GetTypedRepository<IContentItemRepository>().GetContentKeysForVariant(id).FirstOrDefault();
            if (contentKey == 0)
            {
                return this.HttpNotFound();
            }

            var page = this.RetrievalService.Value.GetPage(contentKey, false);
            // The page context is set before rendering so the views see this page and the current
            // content mode.
            PageContext.SetContextTo(page, this, this.ContentModeProvider.Value.CurrentContentMode);

            // When this controller has no ControllerContext, the context of a ContentController
            // created by ViewRenderer is used instead.
            var viewRenderer = new ViewRenderer(this.ControllerContext ?? ViewRenderer.CreateController<ContentController>(null).ControllerContext);

            // Rendering takes three steps: the variant body view is rendered with IsRootVariant
            // set, the body passes through the item template renderer, and the result is wrapped
            // in the page layout view.
            var bodyHtml = viewRenderer.RenderView("~/SystemResources/Views/Content/VariantRoot.cshtml", new PageRenderingModel { Page = page, IsRootVariant = true });
            bodyHtml = this.ContentItemTemplateRenderer.Value.RenderTemplateForBody(bodyHtml);
            var renderedHtml = viewRenderer.RenderView("~/SystemResources/Views/Pages/PageWithLayout.cshtml", new PageRenderingModel { Page = page, RenderedHtml = bodyHtml });
            // The fully rendered HTML is returned as raw content rather than as a view result.
            return new ContentResult { Content = renderedHtml, ContentType = "text/html" };
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Head)]
        public ActionResult GetByUrl(string url)
        {
            // A null url is turned into the empty string so it takes the same home-page fallback
            // as an empty URL.
            if (url == null)
            {
                url = string.Empty;
            }

            var websiteId = this.ContentContextProvider.Value.CurrentWebsite.Id;
            if (SiteContext.Current.WebsiteDto.CmsType.EqualsIgnoreCase(CmsType.Spire.ToString()))
            {
                return this.SpireWebsiteResponse();
            }

            int variantKey;
            // Each entry ties the URL to a variant in one context, so one URL can have several
            // entries, for example one per language.
            var urlInfos = this.UrlService.Value.GetContentContextsByUrl(websiteId, url);
            if (!urlInfos.Any())
            {
                // Only the empty URL has a fallback. Any other unmatched URL raises
                // ArgumentException rather than returning a not-found result.
                if (url == string.Empty)
                {
                    // if no policy page, home page was set to a draft, the Url would be ""
                    var homeVariantKey = this.UnitOfWork.GetTypedRepository<IContentItemRepository>().GetVariantKeyByName("Home", websiteId, false);
                    if (!homeVariantKey.HasValue)
                    {
                        throw new Exception("There was no variantKey found for Home");
                    }

                    variantKey = homeVariantKey.Value;
                }
                else
                {
                    throw new ArgumentException(
                        string.Concat("The URL \"", url, "\" did not appear to be associated with any CMS pages."));
                }
            }
            else
            {
                var urlInfo = urlInfos.First();
                // A linked variant key takes precedence over the entry's own variant key, and only
                // the first entry is used.
                variantKey = urlInfo.LinkedVariantKey ?? urlInfo.VariantKey;
            }

            var contentItem = this.ContentVariantEngine.Value.FindContentItemVariant(variantKey, false);

            // The item is rendered directly when there was no URL match (the Home fallback) or
            // when some entry for the URL is in the current language. Experiment participation
            // runs only on this path and may return a different content key to render.
            if (!urlInfos.Any() || urlInfos.Any(o => o.Context.LanguageId == this.ContentContextProvider.Value.CurrentLanguage.Id))
            {
                var contentKey = this.ExperimentManager.Value.HandleExperimentParticipation(contentItem.ContentKey);
                return this.Item(contentKey);
            }

            // At this point the URL matches only contexts in other languages. The page is loaded
            // again, and the as-cast gives null for content that is not linkable, which skips
            // straight to rendering the item found.
            var page = this.RetrievalService.Value.GetPage(contentItem.ContentKey, false) as ILinkableContent;
            // A redirect or language switch is considered only when the page's URL differs from
            // the requested one after both are cleaned.
            if (page != null && UrlUtilities.CleanUrl(page.Url) != UrlUtilities.CleanUrl(url))
            {
                // AutoSwitchContext=false in the query string, in any casing, asks to keep the
                // current language rather than switch.
                var skipAutoSwitchContext = this.HttpContext.GetQueryStringValue("AutoSwitchContext").EqualsIgnoreCase("false");

                var contextExistsDefaultLanguage = urlInfos.Any(o => o.Context.LanguageId == this.ContentContextProvider.Value.DefaultLanguage.Id);
                var urlInfosForCurrentLanguagePage = this.UrlService.Value.GetContentContextsByUrl(websiteId, page.Url);
                var pageExistsInCurrentLanguage = urlInfosForCurrentLanguagePage.Any(o => o.Context.LanguageId == this.ContentContextProvider.Value.CurrentLanguage.Id);

                // The Home page is recognised by its name.
                var hasHomePageCustomUrl = page is AbstractPage abstractPage && abstractPage.Name == "Home";

                // The request is redirected to the page's own URL, keeping the query string, in
                // two cases. The first is when switching is declined and either the page exists in
                // the current language or the URL has no default-language context. The second is
                // when the page exists in the current language and the URL has a default-language
                // context or the page is Home. For example, if the page exists in the current
                // language and the URL is known in the default language, the request redirects
                // whatever AutoSwitchContext says.
                if (((pageExistsInCurrentLanguage || !contextExistsDefaultLanguage) && skipAutoSwitchContext) ||
                    (pageExistsInCurrentLanguage && (contextExistsDefaultLanguage || hasHomePageCustomUrl)))
                {
                    var newUrl = this.UrlProvider.Value.PrepareUrl(page.Url) + this.Request.ActualUrl().Query;
                    return this.Redirect(newUrl);
                }

                // Otherwise the site language is switched to the language of the first URL entry.
                // First throws if no Language row has that id.
                var languageId = urlInfos.First().Context.LanguageId;
                var language = this.UnitOfWork.GetRepository<Language>().GetTable().First(o => o.Id == languageId);

                this.SiteContextServiceFactory.Value.GetSiteContextService().SetLanguage(language.Id);
                // The context is reset after the language change so the following Item call
                // resolves content in the new language.
                this.ContentContextProvider.Value.ResetContext();
            }

            // Unlike the branch above, this path does not run experiment participation.
            return this.Item(contentItem.ContentKey);
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Head)]
        public ActionResult Maintenance()
        {
            var websiteId = this.ContentContextProvider.Value.CurrentWebsite.Id;
            if (SiteContext.Current.WebsiteDto.CmsType.EqualsIgnoreCase(CmsType.Spire.ToString()))
            {
                return this.SpireWebsiteResponse();
            }

            // The maintenance page is found by the variant name Maintenance on the current
            // website, and a missing one raises a plain Exception.
            var homeVariantKey = this.UnitOfWork.GetTypedRepository<IContentItemRepository>().GetVariantKeyByName("Maintenance", websiteId, false);
            if (!homeVariantKey.HasValue)
            {
                throw new Exception("There was no variantKey found for Maintenance");
            }

            var contentItem = this.ContentVariantEngine.Value.FindContentItemVariant(homeVariantKey.Value, false);

            return this.Item(contentItem.ContentKey);
        }
    }
}
