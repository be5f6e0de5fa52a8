/*
 * Base class for the site's Razor views, adding translation, content helpers, the current page
 * context and content URLs. Localizers are resolved once per view instance. The content helper and
 * the content context provider are kept in HttpContext.Items, so every view and partial rendered
 * in one request shares one instance. The non-generic WebViewPage is the same base with an object
 * model.
 */
using Jalnotec.Core.Interfaces.AdminLocalization;
using Jalnotec.Core.Plugins.Content;

namespace Jalnotec.WebFramework.Mvc
{
    using System;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Routing;

    public abstract class WebViewPage<TModel> : System.Web.Mvc.WebViewPage<TModel>
    {
        private const string ContentHelperKey = "WebViewPageContentHelper";
        private const string ContentContextProviderKey = "WebViewPageContentContextProvider";

        private ITranslationLocalizer translationLocalizer;
        private Localizer localizer;
        private IAdminTranslationLocalizer adminTranslationLocalizer;

        /// <summary>
        /// Created on first use, then reused for the rest of this view's rendering.
        /// </summary>
        public virtual Localizer T => this.localizer ?? (this.localizer = this.TranslationLocalizer.Create());

        public virtual IContentHelper Content
        {
            get
            {
                // Partial views are separate page instances, so caching in request Items rather
                // than in a field lets them share the helper; the assignment expression both
                // stores and returns it.
                if (!this.Request.RequestContext.HttpContext.Items.Contains(ContentHelperKey))
                {
                    return (IContentHelper)(this.Request.RequestContext.HttpContext.Items[ContentHelperKey] = DependencyLocator.Current.GetInstance<IContentHelper>());
                }

                return (IContentHelper)this.Request.RequestContext.HttpContext.Items[ContentHelperKey];
            }
        }

        /// <summary>
        /// The admin views' labels: a keyword through the admin's translation localizer, with the arguments
        /// some views hand it put in its placeholders.
        /// </summary>
        public virtual Translation TS => (keyword, args) => args == null || args.Length == 0 ? this.AdminTranslationLocalizer.Translate(keyword) : string.Format(this.AdminTranslationLocalizer.Translate(keyword), args);

        /// <summary>
        /// params lets views write TS("Key", a, b); with no arguments the translation is returned
        /// without string.Format, so literal braces in it are left as they are.
        /// </summary>
        public delegate string Translation(string keyword, params object[] args);

        /// <summary>
        /// Read from PageContext.Current on every access rather than cached, so it follows any
        /// change made during the request.
        /// </summary>
        public virtual ContentMode ContentMode => Jalnotec.WebFramework.PageContext.Current.ContentMode;

        public virtual AbstractPage CurrentPage => Jalnotec.WebFramework.PageContext.Current.Page;

        public virtual int CurrentPageContentKey => this.CurrentPage.ContentKey;

        public virtual string GenerateUrl(AbstractPage contentPage)
        {
            // A direct URL is used only in Viewing mode for linkable pages. In every other
            // case the page is addressed by key, for example "/Content/Item/42".
            if (contentPage is ILinkableContent linkableContentPage && ContentMode == ContentMode.Viewing)
            {
                return DependencyLocator.Current.GetInstance<IUrlProvider>().PrepareUrl(linkableContentPage.Url);
            }

            return "/Content/Item/" + contentPage.ContentKey;
        }

        public virtual IContentContextProvider ContentContextProvider
        {
            get
            {
                if (!this.Request.RequestContext.HttpContext.Items.Contains(ContentContextProviderKey))
                {
                    return (IContentContextProvider)(this.Request.RequestContext.HttpContext.Items[ContentContextProviderKey] = DependencyLocator.Current.GetInstance<IContentContextProvider>());
                }

                return (IContentContextProvider)this.Request.RequestContext.HttpContext.Items[ContentContextProviderKey];
            }
        }

        /// <summary>
        /// Both localizers are resolved lazily and cached per view instance, unlike the
        /// request-wide helpers above.
        /// </summary>
        protected virtual ITranslationLocalizer TranslationLocalizer
            => this.translationLocalizer ?? (this.translationLocalizer = DependencyLocator.Current.GetInstance<ITranslationLocalizer>());

        protected virtual IAdminTranslationLocalizer AdminTranslationLocalizer
            => this.adminTranslationLocalizer ?? (this.adminTranslationLocalizer = DependencyLocator.Current.GetInstance<IAdminTranslationLocalizer>());
    }

    public abstract class WebViewPage : WebViewPage<object>
    {
    }
}
