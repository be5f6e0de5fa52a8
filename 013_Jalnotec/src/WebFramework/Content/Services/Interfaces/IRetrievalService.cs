/*
 * Declares page, child-page and widget retrieval by content or variant key, field loading and
 * three caching checks; IContentHelper declares the same caching members and LoadFields.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Content.Services.Interfaces
{
    public interface IRetrievalService : IDependency
    {
        bool CanCacheContentIfSettingsAllowIt();
        bool SettingsAllowCachingContent();
        TimeSpan TimeToCacheContent();
        /// <summary>
        /// preloadWidgets has no default here, unlike IContentHelper.GetPage, where it defaults to
        /// false.
        /// </summary>
        AbstractPage GetPage(int contentKey, bool preloadWidgets);
        AbstractPage GetPageByVariantKey(int variantKey, bool preloadWidgets);
        IList<AbstractWidget> GetWidgets(int parentContentKey, string zone);
        IList<AbstractWidget> GetAllWidgets(int parentContentKey);
        IList<AbstractPage> GetChildPagesForVariantKey(int variantKey);
        void LoadFields(ContentItemModel contentItemModel);
    }
}
