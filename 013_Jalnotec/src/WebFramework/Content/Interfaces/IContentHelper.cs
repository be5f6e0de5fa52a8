using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Content.Interfaces
{
    /// <summary>
    /// Pages can be looked up by content key, by variant key or by name. Every lookup returns a
    /// result wrapper rather than the page itself, so check the result before using it. Widgets are
    /// not preloaded unless asked for. The generic forms prepare the page for display by default,
    /// while the non-generic forms take no such flag.
    /// </summary>
    public interface IContentHelper : IDependency
    {
        /// <summary>
        /// Gets the page by variant key.
        /// DO NOT USE FOR RENDERING ON A WEBSITE.  UNLESS YOU HAVE A VERY SPECIFIC USE CASE FOR DOING THIS
        /// </summary>
        /// <param name="variantKey">The variant key.</param>
        /// <param name="preloadWidgets">if set to <c>true</c> [preload widgets].</param>
        /// <returns>T.</returns>
        GetPageResult<AbstractPage> GetPageByVariantKey(int variantKey, bool preloadWidgets = false);

        /// <summary>
        /// Gets the page.
        /// </summary>
        /// <param name="contentKey">The content key.</param>
        /// <param name="preloadWidgets">if set to <c>true</c> [preload widgets].</param>
        /// <returns>T.</returns>
        GetPageResult<AbstractPage> GetPage(int contentKey, bool preloadWidgets = false);

        /// <summary>
        /// Gets the page.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="preloadWidgets">if set to <c>true</c> [preload widgets].</param>
        /// <returns>AbstractPage.</returns>
        GetPageResult<AbstractPage> GetPage(string name, bool preloadWidgets = false);

        /// <summary>
        /// Gets the page by variant key.
        /// </summary>
        /// <param name="variantKey">The variant key.</param>
        /// <param name="preloadWidgets">if set to <c>true</c> [preload widgets].</param>
        /// <param name="prepareForDisplay">if set to <c>true</c> [prepare for display].</param>
        /// <returns>T.</returns>
        GetPageResult<T> GetPageByVariantKey<T>(int variantKey, bool preloadWidgets = false, bool prepareForDisplay = true)
            where T : AbstractPage;

        /// <summary>
        /// Gets the page.
        /// </summary>
        /// <param name="contentKey">The content key.</param>
        /// <param name="preloadWidgets">if set to <c>true</c> [preload widgets].</param>
        /// <param name="prepareForDisplay">if set to <c>true</c> [prepare for display].</param>
        /// <returns>T.</returns>
        GetPageResult<T> GetPage<T>(int contentKey, bool preloadWidgets = false, bool prepareForDisplay = true)
            where T : AbstractPage;

        /// <summary>
        /// Gets the page.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="preloadWidgets">if set to <c>true</c> [preload widgets].</param>
        /// <returns>T.</returns>
        GetPageResult<T> GetPage<T>(string name, bool preloadWidgets = false)
            where T : AbstractPage;

        /// <summary>
        /// Gets the page.
        /// </summary>
        /// <param name="preloadWidgets">if set to <c>true</c> [preload widgets].</param>
        /// <param name="websiteId">The website id.</param>
        /// <returns>T.</returns>
        GetPageResult<T> GetPage<T>(bool preloadWidgets = false, Guid? websiteId = null)
            where T : AbstractPage;

        /// <summary>
        /// Gets the child pages.
        /// </summary>
        /// <param name="parentPageContentKey">The parent page content key.</param>
        /// <param name="prepareForDisplay">if set to <c>true</c> [prepare for display].</param>
        /// <returns>IList{T}.</returns>
        GetChildPagesResult<T> GetChildPages<T>(int parentPageContentKey, bool prepareForDisplay = true)
            where T : AbstractPage;

        /// <summary>
        /// Get the child pages for a parentVariantKey
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="parentVariantKey">parent's VariantKey</param>
        /// <param name="prepareForDisplay">if set to <c>true</c> [prepare for display].</param>
        /// <returns></returns>
        GetChildPagesResult<T> GetChildPagesForVariantKey<T>(int parentVariantKey, bool prepareForDisplay = true)
            where T : AbstractPage;


        /// <summary>
        /// Gets the child pages.
        /// </summary>
        /// <param name="parentPageName">Name of the parent page.</param>
        /// <returns>IList{T}.</returns>
        GetChildPagesResult<T> GetChildPages<T>(string parentPageName)
            where T : AbstractPage;

        /// <summary>
        /// Loads the fields.
        /// </summary>
        /// <param name="contentItemModel">The content item model.</param>
        void LoadFields(ContentItemModel contentItemModel);

        /// <summary>
        /// Gets the widgets.
        /// You should use AbstractPage.GetWidgetsInZone();
        /// </summary>
        /// <param name="contentKey">The content key.</param>
        /// <param name="zone">The zone.</param>
        /// <returns>IList{WidgetBase}.</returns>
        IList<AbstractWidget> GetWidgets(int contentKey, string zone);

        /// <summary>
        /// Gets all widgets.
        /// </summary>
        /// <param name="contentKey">The content key.</param>
        /// <returns>IList{WidgetBase}.</returns>
        IList<AbstractWidget> GetAllWidgets(int contentKey);

        /// <summary>
        /// This is a string method that takes default text. It shares its name with the type
        /// parameter T of the generic methods above. Inside those methods, T refers to the type
        /// parameter.
        /// </summary>
        string T(string defaultText);

        /// <summary>
        /// Caching is decided in two steps. The first says whether this content may be cached at
        /// all, and the second whether settings allow caching. TimeToCacheContent gives the
        /// lifetime for cached content.
        /// </summary>
        bool CanCacheContentIfSettingsAllowIt();
        bool SettingsAllowCachingContent();
        TimeSpan TimeToCacheContent();
    }
}
