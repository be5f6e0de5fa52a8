/*
 * Schedules page content for publication and for later reversal. Publishing stamps a publish date
 * and approval on a page's content items and general fields (its layout), then on contextual
 * fields for each language, persona and device. When a rollback date is given, it inserts copies
 * of the prior published rows, or retracted copies of new ones, dated to that rollback. Submitting
 * for approval only stamps rows that are not yet scheduled, and clearing deletes future rollback
 * rows and unschedules the rest. Variant keys reach fields through their variant pages and skip
 * page-level content items. All changes go through the shared unit of work, and only the
 * experiment flow calls Save here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Jalnotec.Common.Helpers;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content.Models;
using Jalnotec.WebFramework.Content.Services.Interfaces;

namespace Jalnotec.WebFramework.Content.Services
{
    public class PagePublishingService : BaseContentService, IPagePublishingService, IDependency
    {
        protected readonly IDeleteService DeleteService;
        protected readonly ICopyService CopyService;

        /// <summary>
        /// Supplies the fresh keys given to widgets copied out of an experiment page.
        /// </summary>
        protected readonly IContentKeyProvider ContentKeyProvider;
        /// <summary>
        /// Looks up scheduled publish dates and the contexts changed on them. It rebuilds the
        /// context list when a publish date is edited, and after an experiment variant is copied.
        /// </summary>
        protected readonly IPublishInfoService PublishInfoService;

        public PagePublishingService(
            IUnitOfWorkFactory unitOfWorkFactory,
            IDeleteService deleteService,
            ICopyService copyService,
            IContentKeyProvider contentKeyProvider,
            IPublishInfoService publishInfoService) : base(unitOfWorkFactory)
        {
            this.DeleteService = deleteService;
            this.CopyService = copyService;
            this.ContentKeyProvider = contentKeyProvider;
            this.PublishInfoService = publishInfoService;
        }

        /// <summary>
        /// Unschedules everything on the page, or on every variant page of a variant key, whose
        /// publish date is after the current time. Rollback rows are deleted outright, while other
        /// rows lose their publish date and approval and return to draft. Items are handled first,
        /// then fields. The field query reuses the unfiltered item query, so it covers fields of
        /// all the page's items, not only those just unscheduled. Nothing is saved here.
        /// </summary>
        public void ClearFuturePublishes(int key)
        {
            IQueryable<ContentItem> contentItemsQuery;
            if (IsVariantKey(key))
            {
                var variantsQuery = ContentItemRepository.GetVariants(key);
                // Items whose owning page is any of the key's variant pages.
                contentItemsQuery = ContentItemRepository.GetTable().Where(o => variantsQuery.Any(p => p.ContentKey == o.PageContentKey));
            }
            else
            {
                // A plain key goes through the base-class page check before its items are queried.
                this.ValidateContentKeyIsForPage(this.ContentItemRepository, key);
                contentItemsQuery = this.ContentItemRepository.GetTable().Where(o => o.PageContentKey == key);
            }

            // Example: with now at 10:00, rows dated 11:00 are caught, while rows dated 09:00 or
            // with no date are left alone, since a null date never compares greater.
            List<ContentItem> futurePublishes = contentItemsQuery.Where(o => o.PublishOn > DateTimeProvider.Current.Now).ToList();
            for (int i = futurePublishes.Count - 1; i >= 0; i--)
            {
                var contentItem = futurePublishes[i];
                // A future rollback row only exists to revert a scheduled publish, so once that
                // publish is cleared the row is removed rather than kept as a draft.
                if (contentItem.IsRollback)
                {
                    this.ContentItemRepository.Delete(contentItem);
                }
                else
                {
                    contentItem.PublishOn = null;
                    contentItem.ApprovedById = null;
                    contentItem.ApprovedOn = null;
                }
            }

            var contentItemFieldRepository = this.UnitOfWork.GetRepository<ContentItemField>();
            var fieldsQuery = contentItemFieldRepository.GetTable().Where(o => contentItemsQuery.Any(p => p.ContentKey == o.ContentKey));
            var fieldsWithPublishDateAfterNow = fieldsQuery.Where(o => o.PublishOn > DateTimeProvider.Current.Now).ToList();
            for (int i = fieldsWithPublishDateAfterNow.Count - 1; i >= 0; i--)
            {
                var contentItemField = fieldsWithPublishDateAfterNow[i];
                if (contentItemField.IsRollback)
                {
                    contentItemFieldRepository.Delete(contentItemField);
                }
                else
                {
                    contentItemField.PublishOn = null;
                    contentItemField.ApprovedById = null;
                    contentItemField.ApprovedOn = null;
                }
            }
        }

        /// <summary>
        /// Has the same effect as ClearFuturePublishes. Rollback rows carry future dates too, so
        /// clearing publishes already removes them.
        /// </summary>
        public void ClearFutureRollbacks(int key)
        {
            this.ClearFuturePublishes(key);
        }

        /// <summary>
        /// Stamps one submission time on everything not yet scheduled. The layout goes first, for
        /// plain page keys only, then contextual fields for each given context. A variant key skips
        /// both the page check and the layout step, and a null context list submits the layout
        /// alone.
        /// </summary>
        public void SubmitForApproval(int key, IList<ContentContextModel> contexts)
        {
            bool isVariantKey = this.IsVariantKey(key);
            if (!isVariantKey)
            {
                this.ValidateContentKeyIsForPage(this.ContentItemRepository, key);
            }

            // One timestamp is shared by the layout and every context, so the whole submission
            // carries the same time.
            DateTimeOffset submittedOn = DateTimeProvider.Current.Now;
            if (!isVariantKey)
            {
                this.SubmitLayoutForApproval(key, submittedOn);
            }

            foreach (var context in contexts ?? new List<ContentContextModel>())
            {
                this.SubmitContextForApproval(key, context.LanguageId, context.PersonaId, context.DeviceType, submittedOn);
            }
        }

        /// <summary>
        /// Marks contextual fields of one exact language, persona and device combination. Fields
        /// that are already scheduled or already submitted are left alone. For a variant key, only
        /// shared fields are touched.
        /// </summary>
        private void SubmitContextForApproval(int key, Guid languageId, Guid personaId, string deviceType, DateTimeOffset now)
        {
            bool isVariantKey = this.IsVariantKey(key);
            // This stays a deferred query of content keys and runs inside the field query as a
            // subquery rather than being loaded.
            var contentItemsKeyQuery = this.GetContentItemsQuery(key, isVariantKey).Select(o => o.ContentKey);

            var fields = this.UnitOfWork.GetRepository<ContentItemField>().GetTable()
                .Where(o => contentItemsKeyQuery.Contains(o.ContentKey))
                .Where(o => o.FieldType == FieldType.Contextual.ToString() && o.LanguageId == languageId && o.PersonaId == personaId && o.DeviceType == deviceType)
                .Where(o => o.PublishOn == null && o.SubmittedForApprovalOn == null);

            if (isVariantKey)
            {
                fields = fields.Where(o => o.IsSharedField);
            }

            foreach (var field in fields.ToList())
            {
                field.SubmittedForApprovalOn = now;
            }
        }

        /// <summary>
        /// For a variant key, returns items on any of its variant pages. Otherwise it returns items
        /// whose page key is the key itself.
        /// </summary>
        private IQueryable<ContentItem> GetContentItemsQuery(int key, bool isVariantKey)
        {
            if (isVariantKey)
            {
                var variantsQuery = this.ContentItemRepository.GetVariants(key);
                return this.ContentItemRepository.GetTable().Where(o => variantsQuery.Any(p => p.ContentKey == o.PageContentKey));
            }

            return this.ContentItemRepository.GetTable().Where(o => o.PageContentKey == key);
        }

        /// <summary>
        /// Content items are filtered on both dates. General fields of the page and its children
        /// are filtered only on a missing publish date, so a general field that was already
        /// submitted gets its submission time replaced.
        /// </summary>
        private void SubmitLayoutForApproval(int contentKey, DateTimeOffset now)
        {
            foreach (var contentItem in
                    this.ContentItemRepository.GetTable().Where(o => o.PageContentKey == contentKey && o.PublishOn == null && o.SubmittedForApprovalOn == null).ToList())
            {
                contentItem.SubmittedForApprovalOn = now;
            }

            var pageWithChildren = this.ContentItemRepository.PageWithChildren(contentKey);
            var contentItemFieldRepository = this.UnitOfWork.GetRepository<ContentItemField>();
            foreach (var field in contentItemFieldRepository.GetTable().Where(o => pageWithChildren.Any(p => p.ContentKey == o.ContentKey)).Where(o => o.FieldType == FieldType.General.ToString()).ToList())
            {
                DateTimeOffset? publishOn = field.PublishOn;
                if (!publishOn.HasValue)
                {
                    field.SubmittedForApprovalOn = now;
                }
            }
        }

        /// <summary>
        /// Schedules the layout and then each context at publishOn, using one approval time for all
        /// of them. With editPublish set the caller passes no contexts: they are rebuilt from field
        /// publish dates near the new date, and rows already scheduled for the future are moved. A
        /// null rollbackOn schedules no reversal. It throws before any change if both field kinds
        /// are excluded or if contexts come with an edit.
        /// </summary>
        public void Publish(int key, DateTimeOffset publishOn, DateTimeOffset? rollbackOn, AdminUserProfile userProfile, IList<ContentContextModel> contexts, bool publishSharedFields = true, bool publishNonSharedFields = true, bool editPublish = false)
        {
            if (!publishNonSharedFields && !publishSharedFields)
            {
                throw new ArgumentException("Publish called with publishNonSharedFields set to false and publishSharedFields set to false, nothing will be published.");
            }

            if (editPublish)
            {
                if (contexts != null && contexts.Any())
                {
                    throw new ArgumentException("When editing a publish date, no contexts can be specified. Any that have been published will be updated.");
                }

                // The search window starts one minute before the new date but never later than
                // now. Example: now 10:00 and publishOn 14:30 give 10:00, so rows scheduled from
                // now on are found. publishOn 09:00 gives 08:59.
                DateTimeOffset dateFilter = publishOn.AddMinutes(-1);

                if (dateFilter > DateTimeOffset.Now)
                {
                    dateFilter = DateTimeOffset.Now;
                }

                // Any returned date before the window start is dropped here.
                var fieldPublishDates = PublishInfoService.FindPublishDates(key, dateFilter, true).Where(o => o >= dateFilter);
                var fieldContexts = new List<ModifiedContextModel>();
                foreach (var publishDate in fieldPublishDates)
                {
                    fieldContexts.AddRange(PublishInfoService.GetModifiedContexts(key, publishDate, publishSharedFields, publishNonSharedFields));
                }

                // Duplicates are removed using the model's own equality, then each modified
                // context is converted to the plain context model.
                contexts = fieldContexts
                    .Distinct()
                    .Select(o => (ContentContextModel)o)
                    .ToList();
            }

            // The layout goes first, so content items and general fields are stamped before any
            // contextual field, all with the same approval time.
            var now = DateTimeProvider.Current.Now;
            this.PublishLayout(key, publishOn, rollbackOn, userProfile, now, publishSharedFields, publishNonSharedFields, editPublish);

            foreach (var context in contexts ?? Enumerable.Empty<ContentContextModel>())
            {
                // A null device type is matched as an empty string in the field query.
                this.PublishContext(key, publishOn, rollbackOn, userProfile, context.LanguageId, context.PersonaId, context.DeviceType ?? string.Empty, now, publishSharedFields, publishNonSharedFields, editPublish);
            }
        }

        /// <summary>
        /// Follows the same flow as Publish but reports failures instead of throwing them. It
        /// yields one error model per failed context and nothing for contexts that succeed. Because
        /// it is an iterator, no check or write happens until the result is enumerated, and
        /// stopping enumeration early leaves later contexts unpublished. The edit window here
        /// starts one second before publishOn, with no cap at now and no further date filter.
        /// </summary>
        public IEnumerable<HadErrorModel<T>> TryPublish<T>(int key, DateTimeOffset publishOn, DateTimeOffset? rollbackOn, AdminUserProfile userProfile, IEnumerable<T> contexts, bool publishSharedFields = true, bool publishNonSharedFields = true, bool editPublish = false) where T : ContentContextModel
        {
            if (!publishNonSharedFields && !publishSharedFields)
            {
                throw new ArgumentException("Publish called with publishNonSharedFields set to false and publishSharedFields set to false, nothing will be published.");
            }

            if (editPublish)
            {
                if (contexts != null && contexts.Any())
                {
                    throw new ArgumentException("When editing a publish date, no contexts can be specified. Any that have been published will be updated.");
                }

                var fieldPublishDates = this.PublishInfoService.FindPublishDates(key, publishOn.AddSeconds(-1), true);
                var fieldContexts = new List<ModifiedContextModel>();
                foreach (var publishDate in fieldPublishDates)
                {
                    fieldContexts.AddRange(this.PublishInfoService.GetModifiedContexts(key, publishDate, publishSharedFields, publishNonSharedFields));
                }

                contexts = fieldContexts
                    .Distinct()
                    .Select(o => o as T)
                    .ToList();
            }

            // The exception is kept outside the try because C# does not allow yield return inside
            // a try block with a catch clause, so errors are stored and yielded afterwards.
            Exception contextException = null;
            var now = DateTimeProvider.Current.Now;

            try
            {
                this.PublishLayout(key, publishOn, rollbackOn, userProfile, now, publishSharedFields, publishNonSharedFields, editPublish);
            }
            catch (Exception ex)
            {
                contextException = ex;
            }

            // If the layout fails, no context is attempted and every context is reported with the
            // layout's exception.
            if (contextException != null)
            {
                foreach (var context in contexts)
                {
                    yield return new HadErrorModel<T>(context, contextException);
                }

                yield break;
            }

            // Each context is tried separately, so one failing context does not stop the rest. On
            // success, continue skips the yield.
            foreach (var context in contexts)
            {
                try
                {
                    this.PublishContext(key, publishOn, rollbackOn, userProfile, context.LanguageId, context.PersonaId, context.DeviceType ?? string.Empty, now, publishSharedFields, publishNonSharedFields, editPublish);
                    continue;
                }
                catch (Exception ex)
                {
                    contextException = ex;
                }

                yield return new HadErrorModel<T>(context, contextException);
            }
        }

        /// <summary>
        /// Replaces the original page's widgets and fields with those of a draft experiment's
        /// variant page, then publishes the original page at publishOn with no rollback. It throws
        /// if the experiment is missing or not a draft, or if the content key is missing or belongs
        /// to another experiment. The widget deletion is saved before copying, and the copies are
        /// saved before the modified contexts are read for publishing.
        /// </summary>
        public void PublishExperimentVariant(int contentKey, DateTimeOffset publishOn, Guid experimentId, AdminUserProfile adminUserProfile)
        {
            var experiment = this.UnitOfWork.GetRepository<Experiment>().Get(experimentId);
            if (experiment == null)
            {
                throw new ArgumentException($"There was no experiment found with the id of {experimentId}");
            }

            if (experiment.Status != Experiment.StatusType.Draft.ToString())
            {
                throw new ArgumentException($"The experiment {experiment.Name} had a status of {experiment.Status} so cannot have one of its variants published.");
            }

            var contentItem = this.UnitOfWork.GetRepository<ContentItem>().GetTable().FirstOrDefault(o => o.ContentKey == contentKey);
            if (contentItem == null)
            {
                throw new ArgumentException($"There was no contentItem found with the contentKey of {contentKey}");
            }

            if (contentItem.ExperimentId != experimentId)
            {
                throw new ArgumentException($"The contentKey {contentKey} did not belong to the experiment {experiment.Name}");
            }

            var originalPageContentKey = experiment.OriginalContentKey;
            // Clearing the original page first makes the copied widgets replace its layout rather
            // than add to it.
            this.DeleteService.DeleteAllWidgetsOnPage(originalPageContentKey);
            this.UnitOfWork.Save();

            var experimentPageContentKey = contentKey;

            // Maps experiment keys to their new keys. Seeding it with the experiment page mapped
            // to the original page attaches top-level widgets to the original page and sends the
            // page's own fields there too.
            var contentKeyMap = new Dictionary<int, int> { { experimentPageContentKey, originalPageContentKey } };

            // Holds the experiment page's widgets, without the page row, grouped by parent so each
            // group can be copied once its parent has a new key.
            var experimentWidgetsGrouped = this.ContentItemRepository.GetTable()
                .Where(o => o.PageContentKey == experimentPageContentKey && o.ContentKey != experimentPageContentKey)
                .GroupBy(o => o.ParentKey)
                .ToDictionary(o => o.Key, o => o);

            List<int> widgetContentKeys = new List<int>();
            var pendingGroups = experimentWidgetsGrouped.ToList();
            while (pendingGroups.Count > 0)
            {
                // ParentKey must be set on every widget. A group is copied only once its parent
                // has been copied, so the map lookup finds the new parent key.
                var group = pendingGroups.First(o => o.Key.HasValue && contentKeyMap.ContainsKey(o.Key.Value));
                pendingGroups.Remove(group);
                var parentKey = group.Key.Value;
                var newParentKey = contentKeyMap[parentKey];
                foreach (var originalContentItem in group.Value)
                {
                    // The copy gets a fresh key and is re-parented under the original page. The
                    // map records old key to new so children and fields can follow.
                    var newContentItem = this.CopyService.CopyBasic(originalContentItem);
                    newContentItem.ContentKey = this.ContentKeyProvider.GetNextContentKey();
                    newContentItem.PageContentKey = originalPageContentKey;
                    newContentItem.ParentKey = newParentKey;

                    this.ContentItemRepository.Insert(newContentItem);
                    contentKeyMap.Add(originalContentItem.ContentKey, newContentItem.ContentKey);
                    // Old keys are kept so their fields can be found in the field table below.
                    widgetContentKeys.Add(originalContentItem.ContentKey);
                }
            }

            var contentItemFieldRepository = this.UnitOfWork.GetRepository<ContentItemField>();
            // Loads the fields of every copied widget and of the experiment page itself. Each is
            // copied with its content key mapped, so the page's fields land on the original page
            // key.
            var fields = contentItemFieldRepository.GetTable().Where(o => widgetContentKeys.Contains(o.ContentKey) || o.ContentKey == experimentPageContentKey).ToList();
            foreach (var field in fields)
            {
                var newField = this.CopyService.CopyBasic(field);
                newField.ContentKey = contentKeyMap[field.ContentKey];
                contentItemFieldRepository.Insert(newField);
            }

            var originalPage = ContentItemRepository.GetLatestContentItemByKey(originalPageContentKey);
            var pageWithNewLayout = ContentItemRepository.GetLatestContentItemByKey(experimentPageContentKey);

            // A layout row is added only when the template key, view or default-template flag
            // differ. The copy keeps the original page's other values and takes those three from
            // the experiment page.
            if ((pageWithNewLayout.TemplateContentKey != originalPage.TemplateContentKey) || (pageWithNewLayout.TemplateView != originalPage.TemplateView) || (pageWithNewLayout.UseDefaultTemplate != originalPage.UseDefaultTemplate))
            {
                var newLayout = this.CopyService.CopyBasic(originalPage);
                newLayout.TemplateContentKey = pageWithNewLayout.TemplateContentKey;
                newLayout.TemplateView = pageWithNewLayout.TemplateView;
                newLayout.UseDefaultTemplate = pageWithNewLayout.UseDefaultTemplate;
                this.ContentItemRepository.Insert(newLayout);
            }

            this.UnitOfWork.Save();

            // Contexts are read only after the save, once the copied fields are stored.
            var contexts = this.PublishInfoService.GetModifiedContexts(originalPageContentKey).Select(o => (ContentContextModel)o).ToList();

            // Publishing with a null rollback means no rollback rows are created for the replaced
            // content.
            this.Publish(originalPageContentKey, publishOn, null, adminUserProfile, contexts);
        }

        /// <summary>
        /// Schedules the contextual fields of one language, persona and device under the page and
        /// its children, or under every variant page of a variant key. Each matching field gets
        /// publishOn, or rollbackOn if it is itself a rollback row, plus approval. With rollbackOn
        /// set, other fields are collected so rollback copies can be made for them. With
        /// editPublish and no rollbackOn, rollback rows that are already scheduled are deleted.
        /// </summary>
        private void PublishContext(int key, DateTimeOffset publishOn, DateTimeOffset? rollbackOn, AdminUserProfile userProfile, Guid languageId, Guid personaId, string deviceType, DateTimeOffset now, bool publishSharedFields, bool publishNonSharedFields, bool editPublish)
        {
            IQueryable<ContentItem> contentItemsQuery;
            if (IsVariantKey(key))
            {
                // Variant pages are found directly, as page rows carrying this variant key.
                var variantsQuery = this.ContentItemRepository.GetTable().Where(o => o.IsPage && o.VariantKey == key);
                contentItemsQuery = this.ContentItemRepository.GetTable().Where(o => variantsQuery.Any(p => p.ContentKey == o.PageContentKey));
            }
            else
            {
                this.ValidateContentKeyIsForPage(this.ContentItemRepository, key);
                contentItemsQuery = this.ContentItemRepository.PageWithChildren(key);
            }

            var contentItemFieldRepository = this.UnitOfWork.GetRepository<ContentItemField>();
            var contentItemFields = contentItemFieldRepository.GetTable()
                .Where(o => contentItemsQuery.Any(p => p.ContentKey == o.ContentKey))
                .Where(o => o.FieldType == FieldType.Contextual.ToString() && o.LanguageId == languageId && o.PersonaId == personaId && o.DeviceType == deviceType);

            // When both flags are true, no shared filter is applied. The public methods throw when
            // both are false, so that case never reaches here.
            if (publishSharedFields && !publishNonSharedFields)
            {
                contentItemFields = contentItemFields.Where(o => o.IsSharedField);
            }
            else if (!publishSharedFields & publishNonSharedFields)
            {
                contentItemFields = contentItemFields.Where(o => !o.IsSharedField);
            }

            // A normal publish takes only unscheduled fields. An edit also takes fields scheduled
            // after now and moves them to the new date, while past ones stay as published.
            if (!editPublish)
            {
                contentItemFields = contentItemFields.Where(o => o.PublishOn == null);
            }
            else
            {
                contentItemFields = contentItemFields.Where(o => o.PublishOn == null || o.PublishOn > now);
            }

            // Identity is content key plus field name, leaving out context columns; every field
            // here already matches one context. For a non-negative key the hash rotates the key
            // right by eight bits, so 0x01020304 gives 0x04010203, which is then XORed with the
            // name's hash.
            var comparer = new FunctionalEqualityComparer<ContentItemField>
            (
                (x, y) => x.ContentKey == y.ContentKey && x.FieldName == y.FieldName,
                (obj) => ((obj.ContentKey << 24) | (obj.ContentKey >> 8)) ^ obj.FieldName.GetHashCode()
            );
            // fieldsToDelete holds fields needing a rollback copy, rollbackFields holds scheduled
            // rollback rows to remove, and retractFields holds rollback rows being re-dated.
            var fieldsToDelete = new HashSet<ContentItemField>(comparer);
            var rollbackFields = new List<ContentItemField>();
            var retractFields = new HashSet<ContentItemField>(comparer);

            foreach (var contentItemField in contentItemFields)
            {
                // During an edit with no rollback date, an already scheduled rollback row is
                // deleted after the loop instead of being re-dated.
                if (editPublish && !rollbackOn.HasValue && contentItemField.IsRollback && contentItemField.PublishOn.HasValue)
                {
                    rollbackFields.Add(contentItemField);
                    continue;
                }

                // A rollback row is only re-dated, while any other field is noted so a rollback
                // copy is made for it.
                if (rollbackOn.HasValue)
                {
                    if (contentItemField.IsRollback)
                    {
                        retractFields.Add(contentItemField);
                    }
                    else
                    {
                        fieldsToDelete.Add(contentItemField);
                    }
                }

                // Example: publishOn 12:00 and rollbackOn 18:00 give a normal field 12:00 and a
                // rollback field 18:00. With no rollbackOn, a rollback field reaching here gets a
                // null date.
                contentItemField.PublishOn = contentItemField.IsRollback ? rollbackOn : publishOn;
                contentItemField.ApprovedOn = now;
                contentItemField.ApprovedById = userProfile.Id;
            }

            foreach (var contentItemField in rollbackFields)
            {
                contentItemFieldRepository.Delete(contentItemField);
            }

            // Example: a field and a rollback row share key 12 and name Title. The comparer treats
            // them as equal, so ExceptWith drops the field and the re-dated rollback is kept
            // instead of a new copy being added.
            fieldsToDelete.ExceptWith(retractFields);

            this.CreateRollbackFields(publishOn, rollbackOn, userProfile, now, fieldsToDelete, contentItemFieldRepository);
        }

        /// <summary>
        /// Publishes content items for plain page keys, then general fields for pages or variants,
        /// using the same rules as contextual fields. Items get no shared filter, and their
        /// comparer uses the content key alone. Pages never get a retracted rollback; see
        /// CreateRollbackContentItems.
        /// </summary>
        private void PublishLayout(int key, DateTimeOffset publishOn, DateTimeOffset? rollbackOn, AdminUserProfile userProfile, DateTimeOffset now, bool publishSharedFields, bool publishNonSharedFields, bool editPublish)
        {
            bool isVariantKey = IsVariantKey(key);
            if (!isVariantKey)
            {
                this.ValidateContentKeyIsForPage(this.ContentItemRepository, key);
                var contentItemsQuery = this.ContentItemRepository.PageWithChildren(key);
                if (!editPublish)
                {
                    contentItemsQuery = contentItemsQuery.Where(o => o.PublishOn == null);
                }
                else
                {
                    contentItemsQuery = contentItemsQuery.Where(o => o.PublishOn == null || o.PublishOn > now);
                }

                var comparer = new FunctionalEqualityComparer<ContentItem>
                (
                    (x, y) => x.ContentKey == y.ContentKey,
                    (obj) => obj.ContentKey
                );
                var toDelete = new HashSet<ContentItem>(comparer);
                var rollbacks = new List<ContentItem>();
                var retracts = new HashSet<ContentItem>(comparer);
                foreach (var contentItem in contentItemsQuery)
                {
                    if (editPublish && !rollbackOn.HasValue && contentItem.IsRollback && contentItem.PublishOn.HasValue)
                    {
                        rollbacks.Add(contentItem);
                        continue;
                    }

                    if (rollbackOn.HasValue)
                    {
                        if (contentItem.IsRollback)
                        {
                            retracts.Add(contentItem);
                        }
                        else
                        {
                            toDelete.Add(contentItem);
                        }
                    }

                    contentItem.PublishOn = contentItem.IsRollback ? rollbackOn : publishOn;
                    contentItem.ApprovedOn = now;
                    contentItem.ApprovedById = userProfile.Id;
                }

                foreach (var contentItem in rollbacks)
                {
                    this.ContentItemRepository.Delete(contentItem);
                }

                toDelete.ExceptWith(retracts);
                this.CreateRollbackContentItems(publishOn, rollbackOn, userProfile, now, toDelete);
            }

            // General fields come from the variant pages for a variant key, otherwise from the
            // page and its children.
            var query = isVariantKey ? this.ContentItemRepository.GetVariants(key) : this.ContentItemRepository.PageWithChildren(key);
            var contentItemFieldRepository = this.UnitOfWork.GetRepository<ContentItemField>();
            var queryable = contentItemFieldRepository.GetTable().Where(o => query.Any(p => p.ContentKey == o.ContentKey)).Where(o => o.FieldType == FieldType.General.ToString());
            if (publishSharedFields && !publishNonSharedFields)
            {
                queryable = queryable.Where(o => o.IsSharedField);
            }
            else if (!publishSharedFields & publishNonSharedFields)
            {
                queryable = queryable.Where(o => !o.IsSharedField);
            }

            if (!editPublish)
            {
                queryable = queryable.Where(o => o.PublishOn == null);
            }
            else
            {
                queryable = queryable.Where(o => o.PublishOn == null || o.PublishOn > now);
            }

            var comparerFields = new FunctionalEqualityComparer<ContentItemField>
            (
                (x, y) => x.ContentKey == y.ContentKey && x.FieldName == y.FieldName,
                (obj) => ((obj.ContentKey << 24) | (obj.ContentKey >> 8)) ^ obj.FieldName.GetHashCode()
            );
            var fieldsToDelete = new HashSet<ContentItemField>(comparerFields);
            var rollbackFields = new List<ContentItemField>();
            var retractFields = new HashSet<ContentItemField>(comparerFields);

            foreach (var contentItemField in queryable)
            {
                if (editPublish && !rollbackOn.HasValue && contentItemField.IsRollback)
                {
                    DateTimeOffset? publishDate = contentItemField.PublishOn;
                    if (publishDate.HasValue)
                    {
                        rollbackFields.Add(contentItemField);
                        continue;
                    }
                }

                if (rollbackOn.HasValue)
                {
                    DateTimeOffset? publishDate = contentItemField.PublishOn;
                    // A rollback field with no date also counts as needing a copy here. It lands
                    // in retractFields too and is removed by ExceptWith, so only non-rollback
                    // fields get copies.
                    if (!publishDate.HasValue || !contentItemField.IsRollback)
                    {
                        fieldsToDelete.Add(contentItemField);
                    }

                    if (contentItemField.IsRollback)
                    {
                        retractFields.Add(contentItemField);
                    }
                }

                contentItemField.PublishOn = contentItemField.IsRollback ? rollbackOn : publishOn;
                contentItemField.ApprovedOn = now;
                contentItemField.ApprovedById = userProfile.Id;
            }

            foreach (var contentItemField in rollbackFields)
            {
                contentItemFieldRepository.Delete(contentItemField);
            }

            fieldsToDelete.ExceptWith(retractFields);

            this.CreateRollbackFields(publishOn, rollbackOn, userProfile, now, fieldsToDelete, contentItemFieldRepository);
        }

        /// <summary>
        /// For each given key, finds the latest row published before publishOn and inserts a copy
        /// of it dated rollbackOn, so the earlier version returns then. Keys with no earlier row
        /// get a retracted copy of the new item instead, except pages, which never do. Only
        /// PublishLayout calls this, and its set is non-empty only when rollbackOn has a value, so
        /// the copies always carry a date.
        /// </summary>
        private void CreateRollbackContentItems(DateTimeOffset publishOn, DateTimeOffset? rollbackOn, AdminUserProfile userProfile, DateTimeOffset now, IEnumerable<ContentItem> itemsToRollback)
        {
            var contentItems = itemsToRollback.ToList();
            if (!contentItems.Any())
            {
                return;
            }

            var contentKeys = contentItems.Select(o => o.ContentKey).ToArray();

            IQueryable<ContentItem> contentItemsQuery = this.ContentItemRepository.GetTable();
            // The inner Any rules out any row that has a later row still before publishOn.
            // Example: key 50 published at 09:00 and 10:00, with a publish at 12:00, keeps only
            // the 10:00 row. Rows dated exactly publishOn fail the strict comparison.
            List<ContentItem> rollbacks = contentItemsQuery.Where(contentItem => contentKeys.Contains(contentItem.ContentKey) && contentItem.PublishOn.HasValue && contentItem.PublishOn < publishOn
                && !contentItemsQuery.Any(o => o.ContentKey == contentItem.ContentKey && o.PublishOn.HasValue && o.PublishOn < publishOn && o.PublishOn > contentItem.PublishOn)).ToList();
            HashSet<int> modifiedKeys = new HashSet<int>();
            foreach (var rollback in rollbacks)
            {
                this.AddRollback(rollback, rollbackOn, now, userProfile, false);
                modifiedKeys.Add(rollback.ContentKey);
            }

            foreach (var contentItem in contentItems)
            {
                if (!contentItem.IsPage && !modifiedKeys.Contains(contentItem.ContentKey))
                {
                    this.AddRollback(contentItem, rollbackOn, now, userProfile, isRetracted: true);
                }
            }
        }

        /// <summary>
        /// Inserts a full copy marked as a rollback, dated rollbackOn and approved now by the user.
        /// isRetracted separates copies of a new item from copies of an earlier version.
        /// </summary>
        private void AddRollback(ContentItem contentItem, DateTimeOffset? rollbackOn, DateTimeOffset approvedOn, AdminUserProfile userProfile, bool isRetracted)
        {
            ContentItem rollback = this.CopyService.CopyAll(contentItem);
            rollback.PublishOn = rollbackOn;
            rollback.ApprovedOn = approvedOn;
            rollback.ApprovedById = userProfile.Id;
            rollback.IsRollback = true;
            rollback.IsRetracted = isRetracted;
            this.ContentItemRepository.Insert(rollback);
        }

        /// <summary>
        /// Uses the same scheme for fields: the latest earlier version of each field is copied as a
        /// rollback, and fields with none get a retracted copy. Candidates are matched on key and
        /// name, and the later-row check also compares language, persona and device, so each
        /// context finds its own latest version.
        /// </summary>
        private void CreateRollbackFields(
            DateTimeOffset publishOn,
            DateTimeOffset? rollbackOn,
            AdminUserProfile userProfile,
            DateTimeOffset now,
            IEnumerable<ContentItemField> fieldsToRollback,
            IRepository<ContentItemField> contentItemFieldRepository)
        {
            var contentItemFields = fieldsToRollback.ToList();
            if (!contentItemFields.Any())
            {
                return;
            }

            // Key and name are joined with two underscores so one list can match both columns in
            // the query; key 12 with field Title gives 12__Title.
            var contentKeyWithFields = contentItemFields.Select(o => o.ContentKey + "__" + o.FieldName).ToArray();
            var contentItemFieldsQuery = contentItemFieldRepository.GetTable();
            var oldRollbacks = contentItemFieldRepository.GetTable().Where(field => contentKeyWithFields.Any(o => o == field.ContentKey + "__" + field.FieldName) && field.PublishOn.HasValue && field.PublishOn < publishOn
                && !contentItemFieldsQuery.Any(o => o.ContentKey == field.ContentKey && o.FieldName == field.FieldName && o.LanguageId == field.LanguageId && o.PersonaId == field.PersonaId && o.DeviceType == field.DeviceType && o.PublishOn.HasValue && o.PublishOn < publishOn && o.PublishOn > field.PublishOn)).ToList();
            HashSet<string> modifiedKeys = new HashSet<string>();
            foreach (var rollback in oldRollbacks)
            {
                this.AddRollback(rollback, rollbackOn, now, userProfile, false, contentItemFieldRepository);
                // Identifiers include context columns, so a field is skipped only when its own
                // context already got a restored version.
                modifiedKeys.Add(GetIdentifier(rollback));
            }

            foreach (var contentItem in contentItemFields)
            {
                if (!modifiedKeys.Contains(GetIdentifier(contentItem)))
                {
                    this.AddRollback(contentItem, rollbackOn, now, userProfile, isRetracted: true, contentItemFieldRepository);
                }
            }
        }

        /// <summary>
        /// Field counterpart of the content item AddRollback, inserting through the repository the
        /// caller passes.
        /// </summary>
        private void AddRollback(ContentItemField contentItemField, DateTimeOffset? rollbackOn, DateTimeOffset approvedOn, AdminUserProfile userProfile, bool isRetracted, IRepository<ContentItemField> contentItemFieldRepository)
        {
            ContentItemField rollback = this.CopyService.CopyAll(contentItemField);
            rollback.PublishOn = rollbackOn;
            rollback.ApprovedOn = approvedOn;
            rollback.ApprovedById = userProfile.Id;
            rollback.IsRollback = true;
            rollback.IsRetracted = isRetracted;
            contentItemFieldRepository.Insert(rollback);
        }

        /// <summary>
        /// Joins key, name, language, persona and device with underscores; a null device type gives
        /// an empty last segment.
        /// </summary>
        private string GetIdentifier(ContentItemField previousField)
        {
            return $"{previousField.ContentKey}_{previousField.FieldName}_{previousField.LanguageId}_{previousField.PersonaId}_{previousField.DeviceType}";
        }

        /// <summary>
        /// Builds an equality comparer from two delegates, so hash sets can treat rows as equal by
        /// chosen columns rather than by reference.
        /// </summary>
        private sealed class FunctionalEqualityComparer<T> : IEqualityComparer<T>
        {
            private Func<T, T, bool> equals;
            private Func<T, int> getHashCode;

            public FunctionalEqualityComparer(Func<T, T, bool> equals, Func<T, int> getHashCode)
            {
                this.equals = equals;
                this.getHashCode = getHashCode;
            }

            public bool Equals(T x, T y)
            {
                return this.equals(x, y);
            }

            public int GetHashCode(T obj)
            {
                return this.getHashCode(obj);
            }
        }
    }
}
