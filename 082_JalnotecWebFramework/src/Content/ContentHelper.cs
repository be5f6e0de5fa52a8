/*
 * Loads content pages, child pages and widgets for the current website and wraps pages in results
 * that carry filter output. Lookups by page type, name, content key or variant key all end in
 * key-based retrieval, which reads through the cache when the retrieval service allows content
 * caching and calls the service directly otherwise. Retrieved items go through a preparer and, for
 * pages, through filters; both are located by the item's runtime type and invoked by reflection.
 * Cache keys carry the current language, persona and device, plus shopper and catalog ids where
 * custom variants exist.
 */
namespace Jalnotec.WebFramework.Content
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using Jalnotec.Common.Logging;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Exceptions;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Plugins.Pipelines;
    using Jalnotec.Core.Interfaces.Utilities;
    using Jalnotec.Core.Plugins.Caching;
    using Jalnotec.Core.Plugins.Content;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Content.Services.Interfaces;

    /// <summary>
    /// Holds only injected services; cached results live in the cache managers, not in fields of
    /// this class.
    /// </summary>
    public class ContentHelper : IContentHelper, IDependency
    {
        protected readonly ICacheManager CacheManager;
        protected readonly IContentCacheKeyProvider ContentCacheKeyProvider;
        protected readonly IContentContextProvider ContentContextProvider;
        protected readonly IContentItemRepository ContentItemRepository;
        protected readonly IContentModeProvider ContentModeProvider;
        protected readonly IHierarchicalGenericTypeLocator HierarchicalGenericTypeLocator;
        /// <summary>
        /// Resolved lazily; its Value is first touched only inside ResetCacheIfNeeded, when the
        /// next future publish date has to be looked up.
        /// </summary>
        protected readonly Lazy<IPublishInfoService> PagePublishingDataService;
        protected readonly IRetrievalService RetrievalService;
        protected readonly ITranslationLocalizer TranslationLocalizer;

        protected readonly PerformanceSettings PerformanceSettings;
        /// <summary>
        /// Request-scoped cache that holds the shared catalog context read while building
        /// context-aware keys.
        /// </summary>
        protected readonly IPerRequestCacheManager PerRequestCacheManager;

        public ContentHelper(
            IContentModeProvider contentModeProvider,
            ICacheManager cacheManager,
            IContentCacheKeyProvider contentCacheKeyProvider,
            IRetrievalService retrievalService,
            IContentContextProvider contentContextProvider,
            Lazy<IPublishInfoService> pagePublishingDataService,
            IHierarchicalGenericTypeLocator hierarchicalGenericTypeLocator,
            ITranslationLocalizer translationLocalizer,
            IUnitOfWorkFactory unitOfWorkFactory,
            PerformanceSettings performanceSettings,
            IPerRequestCacheManager perRequestCacheManager)
        {
            this.CacheManager = cacheManager;
            this.ContentCacheKeyProvider = contentCacheKeyProvider;
            this.ContentContextProvider = contentContextProvider;
            // The repository comes from a unit of work obtained once here, and the factory is not
            // kept, so every later query in this instance runs through that same unit of work.
            this.ContentItemRepository = unitOfWorkFactory.GetUnitOfWork().GetTypedRepository<IContentItemRepository>();
            this.ContentModeProvider = contentModeProvider;
            this.HierarchicalGenericTypeLocator = hierarchicalGenericTypeLocator;
            this.PagePublishingDataService = pagePublishingDataService;
            this.RetrievalService = retrievalService;
            this.TranslationLocalizer = translationLocalizer;
            this.PerformanceSettings = performanceSettings;
            this.PerRequestCacheManager = perRequestCacheManager;
        }

        public GetPageResult<T> GetPage<T>(bool preloadWidgets = false, Guid? websiteId = null) where T : AbstractPage
        {
            // Falls back to the website of the current site context when no id is given.
            websiteId = websiteId ?? SiteContext.Current.WebsiteDto.Id;

            // Key per page type and website, e.g. type Foo.HomePage on website G gives
            // "ContentHelper:Foo.HomePage_G". It does not go through the content cache key
            // provider and expires after a fixed 30 minutes.
            var key = "ContentHelper:" + typeof(T) + "_" + websiteId;

            // Only the variant key is cached here; the page itself is fetched through
            // GetPageByVariantKey, which has its own caching.
            var variantKey = this.CacheManager.Get(
                key,
                () => this.GetPageVariantKey<T>(websiteId),
                TimeSpan.FromMinutes(30));
            try
            {
                return this.GetPageByVariantKey<T>(variantKey, preloadWidgets);
            }
            catch (ContentVariantNotFoundException)
            {
                // A retry happens only when a cached variant key existed and may be stale;
                // otherwise the exception is rethrown unchanged.
                if (this.CacheManager.Contains(key))
                {
                    this.CacheManager.Remove(key);

                    // In the time that the cache took to flush, there is a change that another thread may have also tried to refresh the cached value causing a race condition.
                    // Adding a sleep here to wait before we try again.
                    Thread.Sleep(TimeSpan.FromSeconds(5));

                    // Recomputes the variant key straight from the repository, bypassing the
                    // cache, and retries once; a second failure propagates to the caller.
                    return this.GetPageByVariantKey<T>(this.GetPageVariantKey<T>(websiteId), preloadWidgets);
                }

                throw;
            }
        }

        /// <summary>
        /// Finds the variant key of the item whose Class equals the short type name of T on the
        /// given website, skipping any content key that has a retracted row.
        /// </summary>
        private int GetPageVariantKey<T>(Guid? websiteId)
        {
            // The same table serves as a correlated subquery that excludes retracted content keys.
            var subQuery = this.ContentItemRepository.GetTable();
            // Only VariantKey and LinkedToContentKey are projected, so rows that differ only in
            // other columns collapse under Distinct.
            var keyInfo = this.ContentItemRepository.GetTable().Where(
                    o => o.Class == typeof(T).Name && o.WebsiteId == websiteId &&
                         !subQuery.Any(p => p.IsRetracted && p.ContentKey == o.ContentKey))
                .Select(o => new { o.VariantKey, o.LinkedToContentKey }).Distinct().FirstOrDefault();

            // A linked item resolves to the target content key's variant; only one link is
            // followed, so a LinkedToContentKey on the target is not chased further.
            if (keyInfo?.LinkedToContentKey != null)
            {
                keyInfo =
                    this.ContentItemRepository.GetTable().Where(
                            o => o.ContentKey == keyInfo.LinkedToContentKey && !subQuery.Any(
                                     p => p.IsRetracted && p.ContentKey == o.ContentKey))
                        .Select(o => new { o.VariantKey, o.LinkedToContentKey }).Distinct().FirstOrDefault();
            }

            // A missing row, a null variant key and a variant key of zero all count as not found.
            if (keyInfo == null || keyInfo.VariantKey == null || keyInfo.VariantKey == 0)
            {
                throw new CreatableContentNotFoundException("The page type " + typeof(T) + " did not exist. This method should only be used to retrieve page types that will be auto created using an IContentCreator<T>.");
            }

            return keyInfo.VariantKey.Value;
        }

        public GetPageResult<AbstractPage> GetPageByVariantKey(int variantKey, bool preloadWidgets = false)
        {
            return this.GetPageByVariantKey<AbstractPage>(variantKey, preloadWidgets);
        }

        /// <summary>
        /// The non-generic overloads fix T to AbstractPage, so any page type is accepted and the
        /// downstream "as T" casts never drop a found page.
        /// </summary>
        public GetPageResult<AbstractPage> GetPage(int contentKey, bool preloadWidgets = false)
        {
            return this.GetPage<AbstractPage>(contentKey, preloadWidgets);
        }

        public GetPageResult<AbstractPage> GetPage(string name, bool preloadWidgets = false)
        {
            return this.GetPage<AbstractPage>(name, preloadWidgets);
        }

        public GetPageResult<T> GetPage<T>(string name, bool preloadWidgets = false)
            where T : AbstractPage
        {
            // The name lookup is scoped to the current site's website; an unknown name yields a
            // result with a null Page rather than an exception.
            var variantKey = this.GetVariantKeyByName(name, SiteContext.Current.WebsiteDto.Id);
            if (!variantKey.HasValue)
            {
                return new GetPageResult<T>();
            }

            return this.GetPageByVariantKey<T>(variantKey.Value, preloadWidgets);
        }

        /// <summary>
        /// Filters run only after preparation, and only when a page was found.
        /// </summary>
        public GetPageResult<T> GetPageByVariantKey<T>(int variantKey, bool preloadWidgets = false, bool prepareForDisplay = true)
            where T : AbstractPage
        {
            var page = this.RetrievePageByVariantKey<T>(variantKey, preloadWidgets, prepareForDisplay);
            return this.CreateResult(page);
        }

        public GetPageResult<T> GetPage<T>(int contentKey, bool preloadWidgets = false, bool prepareForDisplay = true)
            where T : AbstractPage
        {
            var page = this.RetrievePage<T>(contentKey, preloadWidgets, prepareForDisplay);
            return this.CreateResult(page);
        }

        /// <summary>
        /// Looks up defaultText as a label in the current content language.
        /// </summary>
        public string T(string defaultText)
        {
            return this.TranslationLocalizer.Translate(this.ContentContextProvider.CurrentLanguage.Id, TranslationDictionarySource.Label, defaultText);
        }

        /// <summary>
        /// Wraps a page and applies filters; a null page gives a result with no filter output.
        /// </summary>
        private GetPageResult<T> CreateResult<T>(T page)
            where T : AbstractPage
        {
            var result = new GetPageResult<T> { Page = page };

            if (result.Page != null)
            {
                this.ApplyFilters(result);
            }

            return result;
        }

        private void ApplyFilters<T>(GetPageResult<T> result)
            where T : AbstractPage
        {
            // Filters are IFilter<> instances matched against the page's runtime type, so the
            // locator's order decides which filter's result is used.
            foreach (var instanceOfFilter in this.HierarchicalGenericTypeLocator.LocateInstancesFor(result.Page.GetType(), typeof(IFilter<>)))
            {
                // Execute is called by reflection because the closed filter type is only known at
                // runtime; a return value that is not a FilterResult counts as null and the next
                // filter is tried.
                var filterResult = instanceOfFilter.GetType().GetMethod("Execute").Invoke(instanceOfFilter, new object[] { result.Page }) as FilterResult;
                if (filterResult == null)
                {
                    continue;
                }

                // Only the first filter that returns a result is used: its DisplayLink is always
                // copied, while ReplacementAction is copied only when the content mode does not
                // bypass filters.
                result.DisplayLink = filterResult.DisplayLink;
                if (this.ContentModeProvider.BypassFilters)
                {
                    break;
                }

                result.ReplacementAction = filterResult.ReplacementAction;
                return;
            }
        }

        public IList<AbstractWidget> GetWidgets(int parentContentKey, string zone)
        {
            return this.GetPageWidgets(parentContentKey, zone);
        }

        public IList<AbstractWidget> GetAllWidgets(int parentContentKey)
        {
            return this.GetPageWidgets(parentContentKey, null);
        }

        /// <summary>
        /// A null zone stands for all zones of the parent.
        /// </summary>
        private IList<AbstractWidget> GetPageWidgets(int parentContentKey, string zone)
        {
            // With caching off, widgets are fetched and prepared on each call; on this path a null
            // zone is passed straight to GetWidgets rather than GetAllWidgets.
            if (!CanCacheContentIfSettingsAllowIt())
            {
                var widgets = this.RetrievalService.GetWidgets(parentContentKey, zone);
                widgets.ToList().ForEach(this.PrepareContentItem);
                return widgets;
            }

            // Example: zone "Main" under content key 42 gives
            // "ContentHelper:ParentToWidgets_Main_42" plus the language, persona and device
            // suffix; a null zone concatenates as empty, giving
            // "ContentHelper:ParentToWidgets__42".
            var zoneKey = this.BuildContextAwareKey("ContentHelper:ParentToWidgets_" + zone + "_" + parentContentKey);

            // No expiry is passed here, unlike page entries, which use TimeToCacheContent.
            var cachedWidgets = this.CacheManager.Get(
                zoneKey,
                () => zone == null ? this.RetrievalService.GetAllWidgets(parentContentKey) : this.RetrievalService.GetWidgets(parentContentKey, zone));
            // Preparation runs on every call, cache hits included, on the items the cache
            // returned.
            cachedWidgets.ToList().ForEach(this.PrepareContentItem);
            return cachedWidgets;
        }

        public GetChildPagesResult<T> GetChildPages<T>(int parentPageContentKey, bool prepareForDisplay = true)
            where T : AbstractPage
        {
            // Children are looked up by the parent's variant key, so the content key is translated
            // first.
            var parentVariantKey = this.ContentItemRepository.GetVariantKeyForContentKey(parentPageContentKey);
            // Each child goes through CreateResult, so filters run separately for every child
            // page.
            return new GetChildPagesResult<T>(this.GetChildPageListForVariantKey<T>(parentVariantKey, prepareForDisplay).Select(this.CreateResult).ToList());
        }

        public GetChildPagesResult<T> GetChildPagesForVariantKey<T>(int parentVariantKey, bool prepareForDisplay = true)
            where T : AbstractPage
        {
            return new GetChildPagesResult<T>(this.GetChildPageListForVariantKey<T>(parentVariantKey, prepareForDisplay).Select(this.CreateResult).ToList());
        }

        public GetChildPagesResult<T> GetChildPages<T>(string parentPageContentName)
            where T : AbstractPage
        {
            // Uses the default prepareForDisplay of true; an unknown name returns an empty list
            // rather than failing.
            var variantKey = this.GetVariantKeyByName(parentPageContentName, SiteContext.Current.WebsiteDto.Id);
            if (!variantKey.HasValue)
            {
                return new GetChildPagesResult<T>(new List<GetPageResult<T>>());
            }

            return this.GetChildPagesForVariantKey<T>(variantKey.Value);
        }

        public void LoadFields(ContentItemModel contentItemModel)
        {
            this.RetrievalService.LoadFields(contentItemModel);
        }

        private IList<T> GetChildPageListForVariantKey<T>(int parentVariantKey, bool prepareForDisplay)
            where T : AbstractPage
        {
            // Direct retrieval path: keeps only children of type T and prepares them when asked.
            List<T> GetChildrenActionList()
            {
                var pages = this.RetrievalService.GetChildPagesForVariantKey(parentVariantKey).OfType<T>().ToList();

                if (prepareForDisplay)
                {
                    foreach (var page in pages)
                    {
                        this.PrepareContentItem(page);
                    }
                }

                return pages;
            }

            if (!this.CanCacheContentIfSettingsAllowIt())
            {
                return GetChildrenActionList();
            }

            // When the parent has non-default child variants, the key also carries shopper and
            // catalog context, so audiences that see different variants do not share an entry.
            var hasCustomVariant = this.PageHasChildVariants(parentVariantKey);
            var cacheKey = this.BuildContextAwareKey($"ContentHelper:ParentToPages_{parentVariantKey}", hasCustomVariant);

            // Only an existing entry is read here; this method never fills it. If nothing is
            // cached, children are read fresh. Cached keys are resolved through
            // RetrievePageByVariantKey, which treats them as variant keys. Nulls are dropped and
            // the rest is ordered by SortOrder.
            var cachedChildPageVariantKeys = this.CacheManager.Get<int[]>(cacheKey);
            if (cachedChildPageVariantKeys != null)
            {
                // OrderBy is a stable sort, so children with equal SortOrder keep the order of the
                // cached key list.
                var orderedCachedChildPages = cachedChildPageVariantKeys
                    .Select(o => this.RetrievePageByVariantKey<T>(o, false, prepareForDisplay))
                    .Where(o => o != null).ToList().OrderBy(o => o.SortOrder).ToList();
                return orderedCachedChildPages;
            }

            return GetChildrenActionList();
        }

        /// <summary>
        /// True when any page directly under the parent is not its default variant.
        /// </summary>
        private bool PageHasChildVariants(int parentVariantKey)
        {
            bool GetChildrenVariantsActionList()
            {
                return this.ContentItemRepository.GetTable().Any(o => o.IsPage && o.ParentKey == parentVariantKey && !o.IsDefaultVariant);
            }

            if (!this.CanCacheContentIfSettingsAllowIt())
            {
                return GetChildrenVariantsActionList();
            }

            // This key goes through the content key provider without the language, persona or
            // device suffix, so one entry serves every context.
            var cacheKey = this.ContentCacheKeyProvider.BuildKey("ContentHelper:PageHasChildVariants_" + parentVariantKey);
            var hasCustomPageVariants = this.CacheManager.Get(cacheKey, GetChildrenVariantsActionList, this.TimeToCacheContent());

            return hasCustomPageVariants;
        }

        /// <summary>
        /// Finds the one IContentItemPreparer&lt;&gt; for the item's runtime type and calls its
        /// Prepare; with no preparer, or no Prepare method, nothing happens.
        /// </summary>
        private void PrepareContentItem(ContentItemModel contentItemModel)
        {
            try
            {
                var instanceOfHandler = this.HierarchicalGenericTypeLocator.LocateInstanceFor(contentItemModel.GetType(), typeof(IContentItemPreparer<>));
                instanceOfHandler?.GetType().GetMethod("Prepare")?.Invoke(instanceOfHandler, new object[] { contentItemModel });
            }
            catch (Exception exception)
            {
                // Reflection wraps exceptions thrown inside Prepare in TargetInvocationException,
                // so the inner exception is logged to show the real cause; errors are logged and
                // swallowed and never fail the retrieval.
                if (exception is TargetInvocationException)
                {
                    exception = exception.InnerException;
                }

                LogHelper.For(this).Error($"{contentItemModel.Class} threw an exception running Prepare. Exception: {exception}", exception);
            }
        }

        /// <summary>
        /// A miss must be cacheable, so it is stored as -1: a repository result of null is cached
        /// as -1 and returned as null, while 57 is cached and returned as 57.
        /// </summary>
        private int? GetVariantKeyByName(string name, Guid websiteId)
        {
            if (this.CanCacheContentIfSettingsAllowIt())
            {
                // Keyed per name and website through the content key provider, expiring after 30
                // minutes.
                var cacheKey = this.ContentCacheKeyProvider.BuildKey($"ContentHelper:Name_ContentVariantKey_{name}_{websiteId}");

                var variantKeyWithDefault = this.CacheManager.Get(
                    cacheKey,
                    () => this.ContentItemRepository.GetVariantKeyByName(name, websiteId)
                                .GetValueOrDefault(-1),
                    TimeSpan.FromMinutes(30));

                return variantKeyWithDefault == -1 ? null : (int?)variantKeyWithDefault;
            }

            // The uncached path returns the repository's nullable result as is.
            return this.ContentItemRepository.GetVariantKeyByName(name, websiteId);
        }

        private T RetrievePageByVariantKey<T>(int variantKey, bool preloadWidgets, bool prepareForDisplay)
            where T : AbstractPage
        {
            // A page that exists but is not of type T comes back null from either branch, exactly
            // like a missing page.
            var page = this.CanCacheContentIfSettingsAllowIt()
                ? this.GetOrAddCachedVariantPage<T>(variantKey, preloadWidgets)
                : this.RetrievalService.GetPageByVariantKey(variantKey, preloadWidgets) as T;

            // Preparation is skipped for null pages and when the caller asks for unprepared data.
            if (page != null)
            {
                if (prepareForDisplay)
                {
                    this.PrepareContentItem(page);
                }
            }

            return page;
        }

        private T RetrievePage<T>(int contentKey, bool preloadWidgets, bool prepareForDisplay)
            where T : AbstractPage
        {
            var page = this.CanCacheContentIfSettingsAllowIt()
                ? this.GetOrAddCachedPage<T>(contentKey, preloadWidgets)
                : this.RetrievalService.GetPage(contentKey, preloadWidgets) as T;

            if (page != null)
            {
                if (prepareForDisplay)
                {
                    this.PrepareContentItem(page);
                }
            }

            return page;
        }

        private T GetOrAddCachedVariantPage<T>(int variantKey, bool preloadWidgets)
            where T : AbstractPage
        {
            // Scheduled publishing is checked first, so a passed publish date resets the key
            // provider before this lookup builds its key.
            this.ResetCacheIfNeeded();

            // True whenever any content row carries this variant key; in that case the key gets
            // the shopper and catalog suffix.
            var hasCustomPageVariants = this.ContentItemRepository.GetTable().Where(o => o.VariantKey == variantKey).Select(o => o.ContentKey).Distinct().Any();

            var contentKey = this.BuildContextAwareKey("ContentHelper:Page_" + variantKey, hasCustomPageVariants);

            return this.GetOrAddCachedVariantPage<T>(variantKey, preloadWidgets, contentKey);
        }

        private T GetOrAddCachedVariantPage<T>(int variantKey, bool preloadWidgets, string key)
            where T : AbstractPage
        {
            // A missing page is cached as a NullAbstractPage placeholder so repeated misses are
            // served from the cache too; it is turned back into null below.
            var page = this.CacheManager.Get(
                key,
                () => this.RetrievalService.GetPageByVariantKey(variantKey, preloadWidgets) ?? new NullAbstractPage(),
                this.TimeToCacheContent());

            // Also yields null when the cached page is not a T.
            return page is NullAbstractPage ? null : page as T;
        }

        private T GetOrAddCachedPage<T>(int contentKey, bool preloadWidgets)
            where T : AbstractPage
        {
            this.ResetCacheIfNeeded();

            // Pages looked up by content key use only the language, persona and device suffix,
            // never the shopper and catalog part.
            var key = this.BuildContextAwareKey("ContentHelper:Page_" + contentKey);

            var page = this.CacheManager.GetOrAdd(
                key,
                () => this.RetrievalService.GetPage(contentKey, preloadWidgets) ?? new NullAbstractPage(),
                this.TimeToCacheContent());

            return page is NullAbstractPage ? null : page as T;
        }

        /// <summary>
        /// Compares the cached next future publish date with now; DateTimeOffset.MaxValue stands
        /// for nothing scheduled, so then the reset never fires.
        /// </summary>
        private void ResetCacheIfNeeded()
        {
            DateTimeOffset FuturePublishDate()
            {
                // Cached under a key built by the content key provider, the same provider that
                // Reset is called on below.
                var futureDate = this.CacheManager.Get(this.ContentCacheKeyProvider.BuildKey("ContentHelper:FuturePublishDate"), () => this.PagePublishingDataService.Value.FindNextFuturePublishDate() ?? DateTimeOffset.MaxValue);
                return futureDate;
            }


            // Example: with a cached date one minute in the past, the provider is reset and the
            // date read again so the next scheduled publish becomes the new trigger; a date one
            // minute ahead changes nothing.
            if (FuturePublishDate() < DateTimeProvider.Current.Now)
            {
                this.ContentCacheKeyProvider.Reset();
                // The return value is discarded; the call only reads and caches the next publish
                // date again after the reset.
                FuturePublishDate();
            }
        }

        public TimeSpan TimeToCacheContent()
        {
            return this.RetrievalService.TimeToCacheContent();
        }

        public bool CanCacheContentIfSettingsAllowIt()
        {
            return this.RetrievalService.CanCacheContentIfSettingsAllowIt();
        }

        public bool SettingsAllowCachingContent()
        {
            return this.RetrievalService.SettingsAllowCachingContent();
        }

        /// <summary>
        /// Appends the context suffix to a base key; includeContentItemRules adds the shopper and
        /// catalog part.
        /// </summary>
        private string BuildContextAwareKey(string key, bool includeContentItemRules = false)
        {
            return key + this.BuildContextAwareKeySuffix(includeContentItemRules);
        }

        private string BuildContextAwareKeySuffix(bool includeContentItemRules)
        {
            var personaIdHashCode = string.Empty;
            if (this.ContentContextProvider.CurrentLanguage.HasPersonaSpecificContent && this.ContentContextProvider.CurrentPersona != null)
            {
                // Folds the persona ids into one number: start at 17, then current*23 + hash for
                // each id, so hashes h1 and h2 give (391 + h1)*23 + h2. Order matters, and the
                // arithmetic wraps on overflow in the default unchecked context.
                personaIdHashCode = this.ContentContextProvider.CurrentPersonaIds.Aggregate(17, (current, id) => current * 23 + id.GetHashCode()).ToString();
            }

            // Example: language id L with persona hash P and device-specific content for device D
            // gives "_" + L + P + "_" + D; without persona or device content it is just "_" + L.
            var key = "_" + this.ContentContextProvider.CurrentLanguage.Id + personaIdHashCode + (this.ContentContextProvider.CurrentLanguage.HasDeviceSpecificContent ? "_" + this.ContentContextProvider.CurrentDeviceType : string.Empty);
            if (includeContentItemRules)
            {
                // The catalog context is shared within the request under this key; an empty
                // context is created when none is stored yet.
                var catalogContext = PerRequestCacheManager.Get(
                    "CatalogContext_Current",
                    () => new CatalogContext());

                // A null ship-to, user or persona becomes an empty segment between underscores, so
                // all requests without one share that part of the key.
                key += $"_{SiteContext.Current.ShipTo?.Id}_{SiteContext.Current.UserProfileDto?.Id}_{SiteContext.Current.PersonaDto?.Id}_{catalogContext.CategoryId}_{catalogContext.ProductId}_{catalogContext.BrandId}";
            }

            // The assembled key still goes through the content key provider, like the other
            // content keys here.
            return this.ContentCacheKeyProvider.BuildKey(key);
        }

        /// <summary>
        /// Placeholder cached for pages that were not found, letting a cached miss be told apart
        /// from a missing cache entry.
        /// </summary>
        internal class NullAbstractPage : AbstractPage
        {
        }
    }
}
