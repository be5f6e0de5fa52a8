/*
 * Dependency contract for loading pages and their child pages by content key, variant key or name,
 * either as AbstractPage or as a typed subclass. It also loads fields into an existing model,
 * loads the widgets of a zone, looks up text from a default string and answers cache questions.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.WebFramework.Content.Interfaces
{
    public interface IContentHelper : Jalnotec.Core.Interfaces.Dependency.IDependency
    {
        /// <summary>
        /// The non-generic lookups return AbstractPage and take only preloadWidgets, which defaults
        /// to false.
        /// </summary>
        GetPageResult<AbstractPage> GetPageByVariantKey(int variantKey, bool preloadWidgets = false);

        GetPageResult<AbstractPage> GetPage(int contentKey, bool preloadWidgets = false);

        GetPageResult<AbstractPage> GetPage(string name, bool preloadWidgets = false);

        /// <summary>
        /// The generic lookups by content key or variant key also take prepareForDisplay, which
        /// defaults to true; the lookup by name does not take it.
        /// </summary>
        GetPageResult<T> GetPageByVariantKey<T>(int variantKey, bool preloadWidgets = false, bool prepareForDisplay = true)
            where T : AbstractPage;

        GetPageResult<T> GetPage<T>(int contentKey, bool preloadWidgets = false, bool prepareForDisplay = true)
            where T : AbstractPage;

        GetPageResult<T> GetPage<T>(string name, bool preloadWidgets = false)
            where T : AbstractPage;

        /// <summary>
        /// Takes no key or name, only the page type T and an optional website id.
        /// </summary>
        GetPageResult<T> GetPage<T>(bool preloadWidgets = false, Guid? websiteId = null)
            where T : AbstractPage;

        /// <summary>
        /// Child lookups by content key or variant key accept prepareForDisplay, defaulting to
        /// true, while the lookup by parent name takes no options.
        /// </summary>
        GetChildPagesResult<T> GetChildPages<T>(int parentPageContentKey, bool prepareForDisplay = true)
            where T : AbstractPage;

        GetChildPagesResult<T> GetChildPagesForVariantKey<T>(int parentVariantKey, bool prepareForDisplay = true)
            where T : AbstractPage;

        GetChildPagesResult<T> GetChildPages<T>(string parentPageName)
            where T : AbstractPage;

        void LoadFields(ContentItemModel contentItemModel);

        IList<AbstractWidget> GetWidgets(int contentKey, string zone);

        string T(string defaultText);

        /// <summary>
        /// The whole caching decision is split across two boolean checks and a cache duration.
        /// </summary>
        bool CanCacheContentIfSettingsAllowIt();

        bool SettingsAllowCachingContent();

        TimeSpan TimeToCacheContent();
    }
}
