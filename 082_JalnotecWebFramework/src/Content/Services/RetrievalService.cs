/*
 * Loads CMS pages and widgets with their field values, choosing the row version that the current
 * mode allows (published only, or drafts too) and resolving each field to one value for the
 * current language, persona and device. GetPage reads a page with its linked and child items,
 * refreshes a shared field cache through GetContentItemFieldsIfNewer, copies linked-page
 * properties, and stores widgets grouped by parent key in the per-request cache. GetPageWidgets
 * serves from that per-request entry when present and otherwise queries the database itself.
 * GetChildPagesForVariantKey repeats the field-cache refresh for the child pages of a variant. All
 * field assignment ends in FindField, which adds to CurrentContentItemFields and throws if a field
 * name is already present, so a model is populated once.
 */
namespace Jalnotec.WebFramework.Content.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Logging;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
    using Jalnotec.Core.Plugins.Content;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.WebFramework.Content.Attributes;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Content.Services.Interfaces;

    /// <summary>
    /// Service that builds content models for the current request context, backed by one unit of
    /// work taken from the factory in the constructor.
    /// </summary>
    public class RetrievalService : IRetrievalService, IDependency
    {
        /// <summary>
        /// Obtained once per service instance; both repositories and the ContentItemField
        /// repository used later all come from this same unit of work.
        /// </summary>
        protected readonly IUnitOfWork UnitOfWork;

        protected readonly IContentItemRepository ContentItemRepository;

        protected readonly IContentItemFieldRepository ContentItemFieldRepository;

        protected readonly IContentModeProvider ContentModeProvider;

        protected readonly IPerRequestCacheManager PerRequestCacheManager;

        protected readonly IContentContextProvider ContentContextProvider;

        protected readonly IContentItemMapper ContentItemMapper;

        protected readonly IContentVariantEngine ContentVariantEngine;

        protected readonly PerformanceSettings PerformanceSettings;

        /// <summary>
        /// Holds the field arrays under ContentCacheKey keys and the cached variant-key lists.
        /// </summary>
        protected readonly ICacheManager CacheManager;

        protected readonly IContentCacheKeyProvider ContentCacheKeyProvider;

        /// <summary>
        /// When true, Warn throws instead of logging; only SetUpDebugConditions sets it.
        /// </summary>
        private bool throwExceptionsForWarnings;

        /// <summary>
        /// Per-instance generator used to spread cache expiry times.
        /// </summary>
        private readonly System.Random random = new System.Random();

        public RetrievalService(
            IUnitOfWorkFactory unitOfWorkFactory,
            IContentModeProvider contentModeProvider,
            IPerRequestCacheManager perRequestCacheManager,
            IContentContextProvider contentContextProvider,
            IContentItemMapper contentItemMapper,
            IContentVariantEngine contentVariantEngine,
            PerformanceSettings performanceSettings,
            ICacheManager cacheManager,
            IContentCacheKeyProvider contentCacheKeyProvider)
        {
            UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            ContentItemRepository = UnitOfWork.GetTypedRepository<IContentItemRepository>();
            ContentItemFieldRepository = UnitOfWork.GetTypedRepository<IContentItemFieldRepository>();
            ContentModeProvider = contentModeProvider;
            PerRequestCacheManager = perRequestCacheManager;
            ContentContextProvider = contentContextProvider;
            ContentItemMapper = contentItemMapper;
            ContentVariantEngine = contentVariantEngine;
            PerformanceSettings = performanceSettings;
            CacheManager = cacheManager;
            ContentCacheKeyProvider = contentCacheKeyProvider;
        }

        /// <summary>
        /// Because of the Conditional attribute, calls to this method are dropped from builds
        /// without the DEBUG symbol, so warnings can only become exceptions in debug builds.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        private void SetUpDebugConditions()
        {
            this.throwExceptionsForWarnings = true;
        }

        /// <summary>
        /// Random.Next(15) yields 0 to 14, so content is cached for 45 to 59 minutes; for example a
        /// draw of 7 gives 52 minutes.
        /// </summary>
        public System.TimeSpan TimeToCacheContent()
        {
            if (!this.SettingsAllowCachingContent())
            {
                // Many events needs each page to be checked every 15 seconds
                return System.TimeSpan.FromSeconds(15);
            }

            // Randomize the cache time out so that all pages don't cache out at the same time...
            return System.TimeSpan.FromMinutes(45 + this.random.Next(15));
        }

        /// <summary>
        /// Caching is ruled out whenever drafts are shown or the content context is overridden,
        /// since those results differ from what ordinary visitors see.
        /// </summary>
        public bool CanCacheContentIfSettingsAllowIt()
        {
            return !this.ContentModeProvider.DisplayUnpublishedContent && !this.ContentContextProvider.ContextIsOverridden;
        }

        /// <summary>
        /// Only reads the performance setting; TimeToCacheContent uses it to choose between the
        /// short and long expiry.
        /// </summary>
        public bool SettingsAllowCachingContent()
        {
            return this.PerformanceSettings.CacheCmsContent;
        }

        /// <summary>
        /// Resolves the variant key to the concrete content item for the current mode through the
        /// variant engine, then loads that item as a page.
        /// </summary>
        public AbstractPage GetPageByVariantKey(int variantKey, bool preloadWidgets)
        {
            var page = this.ContentVariantEngine.FindContentItemVariant(variantKey, this.ContentModeProvider.DisplayUnpublishedContent);
            return this.GetPage(page.ContentKey, preloadWidgets);
        }

        /// <summary>
        /// One key per content key, e.g. 42 gives "ContentKey Fields 42"; GetPage and
        /// GetChildPagesForVariantKey read and write the same entries.
        /// </summary>
        public static string ContentCacheKey(int contentKey)
        {
            return $"ContentKey Fields {contentKey}";
        }

        public AbstractPage GetPage(int contentKey, bool preloadWidgets)
        {
            // Keys of the items that rows on this page link to; later used to recognise which
            // loaded model is the original of a linked page.
            var possibleContentChildItems = this.ContentItemRepository.GetTableAsNoTracking()
                .Where(o => o.PageContentKey == contentKey && o.LinkedToContentKey != null)
                .Select(o => o.LinkedToContentKey.Value)
                .ToHashSet();

            // Copied so that possibleContentChildItems keeps only the linked keys while this set
            // also gets the page's own key.
            var contentItemsToProcess = possibleContentChildItems.ToHashSet();
            contentItemsToProcess.Add(contentKey);

            // Loads every row whose PageContentKey is this page or one of the linked items, i.e.
            // the page, its widgets and the linked originals with their widgets.
            var contentItemsQuery = this.ContentItemRepository.GetTableAsNoTracking().WhereContains(o => o.PageContentKey, contentItemsToProcess);

            if (!preloadWidgets)
            {
                // Without widget preloading only page rows are needed.
                contentItemsQuery = contentItemsQuery.Where(o => o.IsPage);
            }

            // Keeps one row per ContentKey: the latest PublishOn, with a null PublishOn ranked as
            // MaxValue so a draft wins whenever the filters let it through; rows dated T1 < T2
            // plus a null row give the null row.
            var contentItems = this.ApplyDefaultFilters(contentItemsQuery)
                .GroupBy(o => o.ContentKey)
                .Select(o => o.OrderByDescending(p => p.PublishOn ?? System.DateTimeOffset.MaxValue).FirstOrDefault())
                .ToArray();

            // Template mode is decided by the first selected row alone and then applied to the
            // field filtering of every item.
            var isTemplating = contentItems.FirstOrDefault()?.IsTemplate ?? false;
            var possibleKeys = contentItems.Select(o => o.ContentKey).Distinct();

            var possibleContentItems = new List<ContentItemModel>();
            AbstractPage page = null;
            AbstractPage originalPage = null;
            foreach (var contentItem in contentItems)
            {
                var contentItemModel = this.ContentItemMapper.Map(contentItem);

                // Only a non-retracted row for the requested key becomes the page; otherwise page
                // stays null and the method returns null.
                if (contentItem.ContentKey == contentKey && !contentItem.IsRetracted)
                {
                    page = contentItemModel as AbstractPage;
                }

                // If several loaded items are link targets, the last one in array order is kept.
                if (possibleContentChildItems.Contains(contentItem.ContentKey))
                {
                    originalPage = contentItemModel as AbstractPage;
                }

                possibleContentItems.Add(contentItemModel);
            }

            // Returns null when the requested page is missing or retracted, or when it is a linked
            // page whose original was not loaded.
            if (page is null || (page.LinkedToContentKey.HasValue && originalPage is null))
            {
                return null;
            }

            // With a valid CMS signature the cache is bypassed: every key starts with an empty
            // array, so all fields come fresh from the repository and nothing is written back.
            var possibleCacheItems = possibleKeys.ToDictionary(o => o, o => this.ContentModeProvider.HasValidCmsSignature
                ? []
                : this.CacheManager.Get<ContentItemFieldModel[]>(ContentCacheKey(o)) ?? []);

            // Null for draft viewing or templates; this value is passed to the repository and also
            // decides whether the cache merge below happens.
            var newestPublishDate = this.ContentModeProvider.DisplayUnpublishedContent || isTemplating
                ? (System.DateTimeOffset?)null
                : this.ContentContextProvider.CurrentDateTimeProvider.Now;

            // For each key the repository gets the newest PublishOn among cached fields, with null
            // PublishOn and an empty array both giving DateTimeOffset.MinValue; the returned rows
            // are mapped and grouped by content key.
            var newCacheItems = this.ContentItemFieldRepository.GetContentItemFieldsIfNewer(possibleCacheItems.Select(o => new System.Collections.Generic.KeyValuePair<int, System.DateTimeOffset>(o.Key, o.Value.Select(c => c.PublishOn ?? System.DateTimeOffset.MinValue).DefaultIfEmpty().Max())), newestPublishDate)
                .Select(this.ContentItemMapper.Map)
                .GroupBy(o => o.ContentKey)
                .ToDictionary(o => o.Key, o => o.ToArray());

            // Since our cache item doesn't select * and GetFieldsIfNewer does we need to repopulate the cache with the new fields
            if (newestPublishDate is not null)
            {
                // Only keys that came back with rows are overwritten; keys without new rows keep
                // their cached arrays in possibleCacheItems.
                foreach (var cacheItem in newCacheItems)
                {
                    if (!this.ContentModeProvider.HasValidCmsSignature)
                    {
                        this.CacheManager.Set(ContentCacheKey(cacheItem.Key), cacheItem.Value);
                    }
                    // Merges into possibleCacheItems so that, after the swap below, newCacheItems
                    // covers cached and refreshed keys alike.
                    possibleCacheItems[cacheItem.Key] = cacheItem.Value;
                }

                // Set the cache item to the one that is newer
                newCacheItems = possibleCacheItems;
            }

            // Linked-page properties are copied before fields are populated.
            this.PopulateLinkedPageFields(page, possibleContentItems);

            // Keyed by each widget's ParentKey; the lists stay unsorted and unfiltered by zone
            // until GetPageWidgets reads them.
            var zoneToParentToWidgets = new Dictionary<int, List<AbstractWidget>>();
            foreach (var contentItemModel in possibleContentItems)
            {
                // Items that already have fields are skipped because FindField throws on a field
                // name that is already present.
                if (!contentItemModel.IsRetracted && !contentItemModel.CurrentContentItemFields.Any())
                {
                    var fields = System.Linq.Enumerable.Empty<ContentItemFieldModel>();
                    if (newCacheItems.TryGetValue(contentItemModel.ContentKey, out var field))
                    {
                        fields = fields.Concat(field);
                    }

                    // Fields of the linked original are appended after the item's own, and
                    // FindField then picks among the combined versions by name.
                    if (contentItemModel.LinkedToContentKey.HasValue)
                    {
                        if (newCacheItems.TryGetValue(contentItemModel.LinkedToContentKey.GetValueOrDefault(), out var linkedPageFields))
                        {
                            fields = fields.Concat(linkedPageFields);
                        }
                    }

                    this.PopulateFields(contentItemModel, fields, isTemplating);
                }

                // The page and its link target are not widgets; every other preloaded item is
                // expected to be a widget under some parent.
                if (preloadWidgets && contentItemModel.ContentKey != contentKey && contentItemModel.ContentKey != page.LinkedToContentKey)
                {
                    if (contentItemModel is not AbstractWidget contentItemModelAsWidget)
                    {
                        // Logs, or throws when throwExceptionsForWarnings is set, and skips the
                        // item.
                        this.Warn($"The content item {contentItemModel.ContentKey} - {contentItemModel.GetType()} was retrieved for the page {contentKey} but was not an AbstractWidget");
                        continue;
                    }

                    if (!contentItemModel.ParentKey.HasValue)
                    {
                        this.Warn($"The content item {contentItemModel.ContentKey} - {contentItemModel.GetType()} did not have a ParentKey and should not have been retrieved for the page {contentKey}");
                        continue;
                    }

                    if (!zoneToParentToWidgets.TryGetValue(contentItemModel.ParentKey.Value, out var widgetList))
                    {
                        // Creates the list on the first widget seen for this parent.
                        zoneToParentToWidgets.Add(contentItemModel.ParentKey.Value, widgetList = []);
                    }

                    widgetList.Add(contentItemModelAsWidget);
                }
            }

            foreach (var parentKey in zoneToParentToWidgets.Keys)
            {
                // The key format matches the lookup in GetPageWidgets, so widget calls later in
                // the same request are served from memory instead of the database.
                this.PerRequestCacheManager.Add($"RetrievalService:ParentToWidget_{parentKey}", zoneToParentToWidgets[parentKey]);
            }

            return page;
        }

        /// <summary>
        /// Widgets of one zone under the parent.
        /// </summary>
        public IList<AbstractWidget> GetWidgets(int parentContentKey, string zone)
        {
            return this.GetPageWidgets(parentContentKey, zone);
        }

        public IList<AbstractWidget> GetAllWidgets(int parentContentKey)
        {
            // A null zone disables zone filtering, returning widgets from every zone.
            return this.GetPageWidgets(parentContentKey, null);
        }

        private List<AbstractWidget> GetPageWidgets(int parentContentKey, string zone)
        {
            // Per-request hit from GetPage: filters by zone case-insensitively, drops retracted
            // widgets and orders by SortOrder.
            if (this.PerRequestCacheManager.Contains($"RetrievalService:ParentToWidget_{parentContentKey}"))
            {
                var widgetList = this.PerRequestCacheManager
                    .Get<List<AbstractWidget>>($"RetrievalService:ParentToWidget_{parentContentKey}")
                    .Where(o => (zone == null || o.Zone.EqualsIgnoreCase(zone))
                                && !o.IsRetracted)
                    .OrderBy(o => o.SortOrder)
                    .ToList();
                return widgetList;
            }

            // Null zone means no zone condition; otherwise the zone is compared in the query.
            IQueryable<ContentItem> contentItemsQuery = this.ContentItemRepository.GetTableAsNoTracking().Where(o => o.ParentKey == parentContentKey && (zone == null || o.Zone == zone));

            contentItemsQuery = this.ApplyDefaultFilters(contentItemsQuery);

            // Reloads every row sharing a content key with the matching widgets, so all versions
            // are present before FilterToWhatWeWant picks one per key.
            var contentItemsUsedForTemplating = this.ContentItemRepository.GetTableAsNoTracking()
                .Where(o => contentItemsQuery.Any(p => p.ContentKey == o.ContentKey));

            var contentItems = this.ApplyDefaultFilters(contentItemsUsedForTemplating).ToList();
            // As in GetPage, template mode comes from the first row only.
            var isTemplating = contentItems.Any() && contentItems.First().IsTemplate;

            // Fields for those widgets, with Language loaded alongside each row.
            IQueryable<ContentItemField> fieldsQuery = this.UnitOfWork.GetRepository<ContentItemField>().GetTableAsNoTracking()
                .Where(o => contentItemsQuery.Any(p => p.ContentKey == o.ContentKey))
                .Include(o => o.Language);

            // AsEnumerable moves to memory before mapping, then fields are grouped by content key.
            var fieldsByContentKey = this.ApplyDefaultFilters(fieldsQuery, isTemplating)
                .AsEnumerable()
                .Select(this.ContentItemMapper.Map)
                .GroupBy(o => o.ContentKey)
                .ToDictionary(o => o.Key, o => o.ToArray());

            var items = new List<AbstractWidget>();

            var keys = contentItemsQuery.Select(o => o.ContentKey).Distinct().ToList();
            foreach (var tempKey in keys)
            {
                // Picks the latest row for the key; that row may differ from the one that matched
                // the parent and zone filter, hence the checks below on the mapped model.
                var contentItem = this.FilterToWhatWeWant(contentItems.Where(o => o.ContentKey == tempKey));

                var contentModel = this.ContentItemMapper.Map(contentItem);
                // Retracted rows and models that are not widgets are skipped.
                if (contentModel.IsRetracted || contentModel is not AbstractWidget contentItemModelAsWidget)
                {
                    continue;
                }

                if (zone != null && !contentModel.Zone.EqualsIgnoreCase(zone))
                {
                    continue;
                }

                // A later version may have moved the widget to another parent.
                if (contentModel.ParentKey != parentContentKey)
                {
                    continue;
                }

                // Fields are set only if mapping left CurrentContentItemFields empty, avoiding the
                // duplicate-name exception in FindField.
                if (!contentModel.CurrentContentItemFields.Any())
                {
                    var fields = System.Linq.Enumerable.Empty<ContentItemFieldModel>();
                    if (fieldsByContentKey.TryGetValue(contentItem.ContentKey, out var field))
                    {
                        fields = field;
                    }

                    this.PopulateFields(contentModel, fields, isTemplating);
                }

                items.Add(contentItemModelAsWidget);
            }
            return items.OrderBy(o => o.SortOrder).ToList();
        }

        /// <summary>
        /// Child pages of a variant: the query keeps non-retracted pages under variantKey for which
        /// no row with the same ContentKey has a later PublishOn.
        /// </summary>
        public IList<AbstractPage> GetChildPagesForVariantKey(int variantKey)
        {
            var contentItemsTable = this.ContentItemRepository.GetTableAsNoTracking();
            var contentItemsQuery = contentItemsTable.Where(o => o.IsPage && o.ParentKey == variantKey &&
                                                                !o.IsRetracted &&
                                                                !contentItemsTable.Any(p => p.ContentKey == o.ContentKey && p.PublishOn > o.PublishOn));
            contentItemsQuery = this.ApplyDefaultFilters(contentItemsQuery);
            // Variant keys of those children, cached when the mode permits it.
            var variantsKeys = this.GetVariantKeysForParentVariantKey(variantKey, contentItemsQuery);

            if (!variantsKeys.Any())
            {
                return System.Linq.Enumerable.Empty<AbstractPage>().ToList();
            }

            // Databinds all page data from all the potential pages
            var possibleContentKeys = this.ContentVariantEngine.FindContentItemVariants(variantsKeys, this.ContentModeProvider.DisplayUnpublishedContent).Select(o => o.ContentKey).ToArray();

            // Content key, then field name compared case-insensitively, then every version of that
            // field; feeds the PopulateFields overload that takes pre-grouped fields.
            var fieldsDictionary = new Dictionary<int, Dictionary<string, List<ContentItemFieldModel>>>();

            var possibleCacheItems = possibleContentKeys.ToDictionary(o => o, o => this.ContentModeProvider.HasValidCmsSignature
                ? []
                : this.CacheManager.Get<ContentItemFieldModel[]>(ContentCacheKey(o)) ?? []);
            // Unlike GetPage there is no template check here, so only the content mode decides
            // between filtering by date and taking drafts.
            var newestPublishDate = this.ContentModeProvider.DisplayUnpublishedContent
                ? (System.DateTimeOffset?)null
                : this.ContentContextProvider.CurrentDateTimeProvider.Now;

            var newCacheItems = this.ContentItemFieldRepository.GetContentItemFieldsIfNewer(possibleCacheItems.Select(o => new System.Collections.Generic.KeyValuePair<int, System.DateTimeOffset>(o.Key, o.Value.Select(c => c.PublishOn ?? System.DateTimeOffset.MinValue).DefaultIfEmpty().Max())), newestPublishDate)
                .Select(this.ContentItemMapper.Map)
                .GroupBy(o => o.ContentKey)
                .ToDictionary(o => o.Key, o => o.ToArray());

            // Since our cache item doesn't select * and GetFieldsIfNewer does we need to repopulate the cache with the new fields
            if (newestPublishDate is not null)
            {
                foreach (var cacheItem in newCacheItems)
                {
                    if (!this.ContentModeProvider.HasValidCmsSignature)
                    {
                        this.CacheManager.Set(ContentCacheKey(cacheItem.Key), cacheItem.Value);
                    }
                    possibleCacheItems[cacheItem.Key] = cacheItem.Value;
                }

                // Set the cache item to the one that is newer
                newCacheItems = possibleCacheItems;
            }

            // Groups every field version by content key and name in one pass.
            foreach (var contentItemModel in newCacheItems.Values.SelectMany(o => o))
            {
                if (!fieldsDictionary.TryGetValue(contentItemModel.ContentKey, out var contentItemDictionary))
                {
                    contentItemDictionary = new Dictionary<string, List<ContentItemFieldModel>>(System.StringComparer.OrdinalIgnoreCase);
                    fieldsDictionary.Add(contentItemModel.ContentKey, contentItemDictionary);
                }

                if (!contentItemDictionary.TryGetValue(contentItemModel.FieldName, out var fieldModels))
                {
                    fieldModels = [];
                    contentItemDictionary.Add(contentItemModel.FieldName, fieldModels);
                }
                fieldModels.Add(contentItemModel);
            }

            var contentPages = new List<AbstractPage>();
            var possibleContentItems = contentItemsQuery.ToList();
            // Built once with retrievingForTemplate false, so Published follows the content mode
            // for every child page.
            var parameters = this.GetParameters(false);
            possibleContentKeys.ToList().ForEach(o =>
            {
                // Null when the resolved key has no row among the child rows, for example when the
                // variant engine returned an item outside this parent.
                var contentItem = this.FilterToWhatWeWant(possibleContentItems.Where(i => i.ContentKey == o));
                if (contentItem == null || !contentItem.IsPage || contentItem.IsRetracted)
                {
                    return;
                }

                if (this.ContentItemMapper.Map(contentItem) is not AbstractPage contentItemModel)
                {
                    return;
                }

                if (!fieldsDictionary.TryGetValue(contentItemModel.ContentKey, out var fields))
                {
                    // Empty fallback, so a page without fields is still returned with no fields
                    // set.
                    fields = new Dictionary<string, List<ContentItemFieldModel>>();
                }

                this.PopulateFields(contentItemModel, fields, parameters);

                contentPages.Add(contentItemModel);
            });
            // Child pages sorted by SortOrder.
            return contentPages.OrderBy(o => o.SortOrder).ToList();
        }

        /// <summary>
        /// With caching allowed the list is computed on a cache miss by the factory lambda and kept
        /// for TimeToCacheContent; otherwise it is queried every time.
        /// </summary>
        private List<int> GetVariantKeysForParentVariantKey(int variantKey, IQueryable<ContentItem> contentItemsQuery)
        {
            if (this.CanCacheContentIfSettingsAllowIt())
            {
                // The key provider builds the final cache key from the text that includes the
                // variant key.
                string cacheKey = this.ContentCacheKeyProvider.BuildKey($"RetrievalService:GetVariantKeysForParentVariantKey_{variantKey}");
                return this.CacheManager.Get(cacheKey, () =>
                        contentItemsQuery.Where(o => o.VariantKey != null).Select(o => o.VariantKey.Value).Distinct().ToList(),
                        this.TimeToCacheContent());
            }

            return contentItemsQuery.Where(o => o.VariantKey != null).Select(o => o.VariantKey.Value).Distinct().ToList();
        }

        /// <summary>
        /// Loads every field row for one item, filters by mode and the item's template flag, and
        /// populates it; throws if the item already holds any of those field names.
        /// </summary>
        public void LoadFields(ContentItemModel contentItemModel)
        {
            var query = this.UnitOfWork.GetRepository<ContentItemField>().GetTableAsNoTracking().Where(o => o.ContentKey == contentItemModel.ContentKey);
            query = this.ApplyDefaultFilters(query, contentItemModel.IsTemplate);

            this.PopulateFields(contentItemModel, query.AsEnumerable().Select(o => this.ContentItemMapper.Map(o)).ToArray(), contentItemModel.IsTemplate);
        }

        /// <summary>
        /// Copies, by reflection, each writable property carrying LinkedFieldAttribute directly
        /// (inherit false) from the non-retracted original to the linked page; properties come from
        /// the original's runtime type, so the linked page must be an instance of that type.
        /// </summary>
        private void PopulateLinkedPageFields(ContentItemModel linkedPage, IEnumerable<ContentItemModel> contentItemModels)
        {
            if (!linkedPage.LinkedToContentKey.HasValue)
            {
                return;
            }

            var originalContentItemModel = contentItemModels.FirstOrDefault(o => o.ContentKey == linkedPage.LinkedToContentKey && !o.IsRetracted);
            if (originalContentItemModel == null)
            {
                return;
            }

            // Copy fields from normal page to linked page
            var linkedPageFields = originalContentItemModel.GetType().GetProperties().Where(o => o.CanWrite)
                .Where(o => o.IsDefined(typeof(LinkedFieldAttribute), false));
            foreach (var prop in linkedPageFields)
            {
                // Copy the fields to the linked page
                prop.SetValue(linkedPage, prop.GetValue(originalContentItemModel));
            }
        }

        /// <summary>
        /// Applies no condition: in draft or template mode every field version is loaded and
        /// LatestUnpublishedField chooses among them.
        /// </summary>
        private IQueryable<ContentItemField> FilterByUnpublished(IQueryable<ContentItemField> query)
        {
            return query;
        }

        /// <summary>
        /// Keeps only fields with a publish date at or before now; null PublishOn never passes.
        /// </summary>
        private IQueryable<ContentItemField> FilterByPublished(IQueryable<ContentItemField> query)
        {
            return query.Where(o => o.PublishOn != null && o.PublishOn <= this.ContentContextProvider.CurrentDateTimeProvider.Now);
        }

        /// <summary>
        /// Linked items and templates pass regardless of publish date; other items need a publish
        /// date at or before now.
        /// </summary>
        private IQueryable<ContentItem> FilterByPublished(IQueryable<ContentItem> query)
        {
            return query.Where(o => o.LinkedToContentKey != null || o.IsTemplate
                                    || (o.PublishOn != null && o.PublishOn <= this.ContentContextProvider.CurrentDateTimeProvider.Now));
        }

        /// <summary>
        /// Draft viewing returns the query untouched; otherwise only published rows remain.
        /// </summary>
        private IQueryable<ContentItem> ApplyDefaultFilters(IQueryable<ContentItem> query)
        {
            if (this.ContentModeProvider.DisplayUnpublishedContent)
            {
                return query;
            }

            return this.FilterByPublished(query);
        }

        /// <summary>
        /// Template retrieval is treated like draft viewing for fields.
        /// </summary>
        private IQueryable<ContentItemField> ApplyDefaultFilters(IQueryable<ContentItemField> query, bool retrievingForTemplate)
        {
            if (this.ContentModeProvider.DisplayUnpublishedContent || retrievingForTemplate)
            {
                return this.FilterByUnpublished(query);
            }

            return this.FilterByPublished(query);
        }

        /// <summary>
        /// Latest version first, with null PublishOn ranked highest; returns null for an empty
        /// sequence.
        /// </summary>
        private ContentItem FilterToWhatWeWant(IEnumerable<ContentItem> possibleContentItems)
        {
            var contentItems = possibleContentItems.OrderByDescending(o => o.PublishOn ?? System.DateTimeOffset.MaxValue);
            return contentItems.FirstOrDefault();
        }

        /// <summary>
        /// One FindField call per name group; the same parameters object is reused for every field.
        /// </summary>
        private void PopulateFields(
            ContentItemModel contentItemModel,
            Dictionary<string, List<ContentItemFieldModel>> fieldsByName,
            FindFieldParameters parameters)
        {
            foreach (var fieldByNameKeyValue in fieldsByName)
            {
                this.FindField(
                    contentItemModel,
                    fieldByNameKeyValue.Value,
                    parameters);
            }
        }

        /// <summary>
        /// Groups field versions by name case-insensitively and builds fresh parameters from the
        /// context for each name.
        /// </summary>
        private void PopulateFields(ContentItemModel contentItemModel, IEnumerable<ContentItemFieldModel> contentItemFields, bool retrievingForTemplate)
        {
            foreach (var name in contentItemFields.Select(o => o.FieldName).Distinct(System.StringComparer.OrdinalIgnoreCase))
            {
                this.FindField(
                    contentItemModel,
                    contentItemFields.Where(o => o.FieldName.EqualsIgnoreCase(name)),
                    this.GetParameters(retrievingForTemplate));
            }
        }

        /// <summary>
        /// Snapshot of the request context; the site's persona list supplies the fallback personas
        /// tried in FindField.
        /// </summary>
        private FindFieldParameters GetParameters(bool retrievingForTemplate)
        {
            return new FindFieldParameters
            {
                Language = this.ContentContextProvider.CurrentLanguage,
                Persona = this.ContentContextProvider.CurrentPersona,
                DeviceType = this.ContentContextProvider.CurrentDeviceType.ToString(),
                Personas = SiteContext.Current.PersonaDtos,
                Published = !this.ContentModeProvider.DisplayUnpublishedContent && !retrievingForTemplate,
                DefaultPersona = this.ContentContextProvider.DefaultPersona,
                DefaultLanguage = this.ContentContextProvider.DefaultLanguage
            };
        }

        /// <summary>
        /// Picks one version among all versions of a single field name and adds it under that name.
        /// Fallback order for language fr, device Mobile, persona P: (fr, Mobile, P), (fr, Default,
        /// P), each other listed persona, the default persona, then the default language with P and
        /// with the default persona, and finally the latest version regardless of context.
        /// </summary>
        private void FindField(ContentItemModel contentItemModel, IEnumerable<ContentItemFieldModel> possibleFields, FindFieldParameters parameters)
        {
            System.Func<IEnumerable<ContentItemFieldModel>, ContentItemFieldModel> latestContent;

            Language language = parameters.Language;
            string deviceType = parameters.DeviceType;
            Persona persona = parameters.Persona;

            if (parameters.Published)
            {
                latestContent = this.LatestPublishedField;
            }
            else
            {
                latestContent = this.LatestUnpublishedField;
            }

            // Matches language by Id, then persona only if the language has persona-specific
            // content (the default persona also accepts fields with no persona), then device only
            // if the language has device-specific content.
            System.Func<Language, string, IPersona, ContentItemFieldModel> contentFilter = (filterLanguage, filterDeviceType, filterPersona) =>
            {
                var filteredPossibleFields = possibleFields.Where(o => o.LanguageId == filterLanguage.Id);

                if (filterLanguage.HasPersonaSpecificContent)
                {
                    filteredPossibleFields = filteredPossibleFields.Where(o => o.PersonaId == filterPersona.Id || (filterPersona.IsDefault && o.PersonaId == null));
                }

                if (filterLanguage.HasDeviceSpecificContent)
                {
                    filteredPossibleFields = filteredPossibleFields.Where(o => o.DeviceType.EqualsIgnoreCase(filterDeviceType));
                }

                // A retracted latest version yields null, so the next fallback is tried rather
                // than an older version of the same combination.
                var latestContentField = latestContent(filteredPossibleFields);

                // Could be null if there was nothing that satisfied all of our above conditions
                if (latestContentField != null && !latestContentField.IsRetracted)
                {
                    return latestContentField;
                }

                return null;
            };

            ContentItemFieldModel selectedFieldContent = null;

            // General fields ignore language, persona and device, and only the latest version is
            // taken.
            if (possibleFields.Any(o => o.FieldType == FieldType.General))
            {
                selectedFieldContent = latestContent(possibleFields);
            }
            else if (language != null)
            {
                Language defaultLanguage = parameters.DefaultLanguage;
                Persona defaultPersona = parameters.DefaultPersona;

                // Each combination tries the requested device first, then the default device.
                selectedFieldContent = contentFilter(language, deviceType, persona)
                                       ?? contentFilter(language, DeviceType.Default.ToString(), persona);

                if (parameters.Personas != null)
                {
                    foreach (var testPersona in parameters.Personas)
                    {
                        if (selectedFieldContent != null)
                        {
                            break;
                        }

                        // Skips the requested persona, already tried above.
                        if (persona?.Id is { } personaId && personaId == testPersona.Id)
                        {
                            continue;
                        }

                        selectedFieldContent = contentFilter(language, deviceType, testPersona)
                            ?? contentFilter(language, DeviceType.Default.ToString(), testPersona);
                    }
                }

                selectedFieldContent ??= contentFilter(language, deviceType, defaultPersona)
                                         ?? contentFilter(language, DeviceType.Default.ToString(), defaultPersona);

                // The default language is tried only when it differs from the requested one.
                if (selectedFieldContent == null && (defaultLanguage != null && language.Id != defaultLanguage.Id))
                {
                    selectedFieldContent = contentFilter(defaultLanguage, deviceType, persona)
                                           ?? contentFilter(defaultLanguage, DeviceType.Default.ToString(), persona);

                    selectedFieldContent ??= contentFilter(defaultLanguage, deviceType, defaultPersona)
                                 ?? contentFilter(defaultLanguage, DeviceType.Default.ToString(), defaultPersona);
                }

                // Last resort ignores language, persona, device and retraction.
                selectedFieldContent ??= latestContent(possibleFields);
            }

            // A field name may be added only once per model; a second call for the same name
            // throws.
            if (contentItemModel.CurrentContentItemFields.ContainsKey(selectedFieldContent.FieldName))
            {
                throw new System.ArgumentException("There is already a key for " + selectedFieldContent.FieldName + " on " + contentItemModel.ContentKey);
            }

            contentItemModel.CurrentContentItemFields.Add(selectedFieldContent.FieldName, selectedFieldContent);
        }

        /// <summary>
        /// Null PublishOn becomes MaxValue and is therefore excluded by the now check; among the
        /// rest the latest publish date wins and CreatedOn breaks ties.
        /// </summary>
        private ContentItemFieldModel LatestPublishedField(IEnumerable<ContentItemFieldModel> fields)
        {
            return fields
                .Where(c => (c.PublishOn ?? System.DateTimeOffset.MaxValue) <= this.ContentContextProvider.CurrentDateTimeProvider.Now)
                .OrderByDescending(c => c.PublishOn ?? System.DateTimeOffset.MaxValue)
                .ThenByDescending(o => o.CreatedOn)
                .FirstOrDefault();
        }

        /// <summary>
        /// Throws when throwExceptionsForWarnings is set, otherwise logs a warning for this
        /// service.
        /// </summary>
        private void Warn(string message)
        {
            if (this.throwExceptionsForWarnings)
            {
                throw new System.Exception(message);
            }

            LogHelper.For(this).Warn(message);
        }

        /// <summary>
        /// Prefers the most recently created draft (null PublishOn); without a draft it takes the
        /// latest publish date, future dates included. More than one draft is logged as an error
        /// but still resolved this way.
        /// </summary>
        private ContentItemFieldModel LatestUnpublishedField(IEnumerable<ContentItemFieldModel> fields)
        {
            if (fields.Count(o => !o.PublishOn.HasValue) > 1)
            {
                LogHelper.For(this).Error($"There was more than one field with a publishOn that was null for contentKey: {fields.First().ContentKey} and name: {fields.First().FieldName}");
            }

            return fields.OrderByDescending(o => o.CreatedOn).FirstOrDefault(o => !o.PublishOn.HasValue)
                   ?? fields.OrderByDescending(o => o.PublishOn ?? System.DateTimeOffset.MaxValue).FirstOrDefault();
        }

        /// <summary>
        /// Context values bundled once and passed through PopulateFields to FindField.
        /// </summary>
        private class FindFieldParameters
        {
            public Language Language { get; set; }

            public Persona Persona { get; set; }

            public System.Collections.Generic.ICollection<PersonaDto> Personas { get; set; }

            public string DeviceType { get; set; }

            public bool Published { get; set; }

            public Language DefaultLanguage { get; set; }

            public Persona DefaultPersona { get; set; }
        }
    }
}
