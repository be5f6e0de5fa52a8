/*
 * Builds and caches the category navigation menu links. GetCategoryMenuLinks gets a key from
 * CategoryMenuCacheKey, which is built from the current site context. The cache manager then
 * returns the stored links, or fetches them from ICatalogService on a miss. ResetCategoryMenuCache
 * removes an entry using the same key. It therefore clears only the entry for the current website,
 * language, user, bill-to/ship-to pair and depth.
 */
namespace Jalnotec.Catalog.LinkProvider
{
    using System;
    using System.Collections.ObjectModel;

    using Jalnotec.Catalog.Services;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.ContentLibrary.Providers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Plugins.Catalog;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.WebFramework.Mvc;

    using Localizer = Jalnotec.Core.Interfaces.Localization.Localizer;

    public class CatalogLinkProvider : ICatalogLinkProvider, IDependency
    {
        protected readonly ICacheManager CacheManager;

        protected readonly ICatalogCacheKeyProvider CatalogCacheKeyProvider;

        protected readonly ITranslationLocalizer TranslationLocalizer;

        protected readonly IUnitOfWork UnitOfWork;

        protected readonly PerformanceSettings PerformanceSettings;

        private Localizer localizer;

        public CatalogLinkProvider(
            IUnitOfWorkFactory unitOfWorkFactory,
            ITranslationLocalizer translationLocalizer,
            ICacheManager cacheManager,
            ICatalogCacheKeyProvider catalogCacheKeyProvider,
            PerformanceSettings performanceSettings)
        {
            this.CacheManager = cacheManager;
            this.CatalogCacheKeyProvider = catalogCacheKeyProvider;
            this.TranslationLocalizer = translationLocalizer;
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.PerformanceSettings = performanceSettings;
        }

        public virtual bool MenuCachingEnabled => this.PerformanceSettings.CategoryMenuCacheEnabled;

        /// <summary>
        /// Created on first access from the translation localizer and reused after that.
        /// </summary>
        public Localizer T => this.localizer ?? (this.localizer = this.TranslationLocalizer.Create());

        public virtual ReadOnlyCollection<NavLinkDto> GetCategoryMenuLinks(int? maxDepth = null)
        {
            // Caching is never switched off: with the setting disabled, entries still live for 15
            // seconds instead of 15 minutes.
            var cacheExpiration = this.MenuCachingEnabled ? TimeSpan.FromMinutes(15) : TimeSpan.FromSeconds(15);

            // The catalog service is resolved inside the factory, so it is looked up only on a
            // cache miss.
            return this.CacheManager.Get(
                this.CategoryMenuCacheKey(maxDepth),
                () => DependencyLocator.Current.GetInstance<ICatalogService>()
                    .GetCategoryCollection(new GetCategoryCollectionParameter { MaxDepth = maxDepth })
                    .NavLinks,
                cacheExpiration);
        }

        public virtual string CategoryMenuCacheKey(int? maxDepth = null)
        {
            // Anonymous visitors add an empty string, so they share one key per website, language
            // and depth when no ship-to/bill-to is set.
            var userProfileId = SiteContext.Current.UserProfileDto == null
                ? string.Empty
                : SiteContext.Current.UserProfileDto.Id.ToString();
            // Both ship-to and bill-to must be set, or neither one adds to the key. The bill-to id
            // is placed before the ship-to id, with no separator between them.
            var shipToAndBillTo =
                SiteContext.Current.ShipTo == null || SiteContext.Current.BillTo == null
                    ? string.Empty
                    : SiteContext.Current.BillTo.Id + SiteContext.Current.ShipTo.Id.ToString();

            // Parts are joined with no separators. A null LanguageDto adds nothing, and a null
            // maxDepth adds an empty string, so a depth-limited key differs from the unlimited one
            // only in its trailing digits.
            return this.CatalogCacheKeyProvider.BuildKey(
                "CategoryNavLinkDtos_" + SiteContext.Current.WebsiteDto.Id + SiteContext.Current.LanguageDto?.LanguageCode + userProfileId + shipToAndBillTo
                + (maxDepth?.ToString() ?? string.Empty));
        }

        public void ResetCategoryMenuCache(int? maxDepth = null)
        {
            // Must pass the same maxDepth, under the same site context as the read, to reach the
            // same entry.
            this.CacheManager.Remove(this.CategoryMenuCacheKey(maxDepth));
        }
    }
}
