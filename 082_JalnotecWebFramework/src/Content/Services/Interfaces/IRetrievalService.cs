/*
 * Declares the operations for fetching pages by content or variant key, a parent's widgets (per
 * zone or all), child pages and a content item's fields, plus caching checks and duration.
 */
namespace Jalnotec.WebFramework.Content.Services.Interfaces
{
    using System;
    using System.Collections.Generic;

    using Jalnotec.Core.Interfaces.Dependency;

    public interface IRetrievalService : IDependency
    {
        bool CanCacheContentIfSettingsAllowIt();

        bool SettingsAllowCachingContent();

        TimeSpan TimeToCacheContent();

        AbstractPage GetPage(int contentKey, bool preloadWidgets);

        AbstractPage GetPageByVariantKey(int variantKey, bool preloadWidgets);

        IList<AbstractWidget> GetWidgets(int parentContentKey, string zone);

        IList<AbstractWidget> GetAllWidgets(int parentContentKey);

        IList<AbstractPage> GetChildPagesForVariantKey(int variantKey);

        /// <summary>
        /// Returns nothing, so any fields it loads can reach the caller only through the passed
        /// model.
        /// </summary>
        void LoadFields(ContentItemModel contentItemModel);
    }
}
