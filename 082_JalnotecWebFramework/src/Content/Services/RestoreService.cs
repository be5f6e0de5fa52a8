/*
 * Restores a page, or the shared fields of a root variant, to the versions published at a chosen
 * earlier time. It does this by writing new content item and field versions rather than editing
 * old ones. Restore picks the path from the key, runs it under the retry policy with the shared
 * unit of work, then resets the content cache keys. Each path first deletes pending rows that
 * would clash with the new versions and saves. It then copies the restore-date versions forward
 * and adds retracted copies of anything absent on that date, before refreshing page state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Content.Models;
using Jalnotec.WebFramework.Content.Services.Interfaces;

namespace Jalnotec.WebFramework.Content.Services
{
    /// <summary>
    /// ContentItemRepository, UnitOfWork and the ContentKey helpers used below are inherited; every
    /// repository here works through that one unit of work, so each Save flushes item and field
    /// changes together.
    /// </summary>
    public class RestoreService : BaseContentService, IRestoreService
    {
        /// <summary>
        /// Taken from the unit of work in the constructor rather than injected, so its inserts and
        /// deletes are saved by the same UnitOfWork.Save calls as the content item changes.
        /// </summary>
        protected readonly IContentItemFieldRepository ContentItemFieldRepository;
        protected readonly ICopyService CopyService;
        protected readonly IAdminService AdminService;
        protected readonly IContentContextProvider ContentContextProvider;
        protected readonly IContentCacheKeyProvider ContentCacheKeyProvider;
        protected readonly IPublishInfoService PublishInfoService;
        protected readonly IPageStateService PageStateService;
        protected readonly IRetryPolicy retryPolicy;

        public RestoreService(IUnitOfWorkFactory unitOfWorkFactory, ICopyService copyService, IAdminService adminService, IContentContextProvider contentContextProvider, IContentCacheKeyProvider contentCacheKeyProvider, IPublishInfoService publishInfoService, IPageStateService pageStateService, IRetryPolicy retryPolicy)
            : base(unitOfWorkFactory)
        {
            this.ContentItemFieldRepository = this.UnitOfWork.GetTypedRepository<IContentItemFieldRepository>();
            this.CopyService = copyService;
            this.AdminService = adminService;
            this.ContentContextProvider = contentContextProvider;
            this.ContentCacheKeyProvider = contentCacheKeyProvider;
            this.PublishInfoService = publishInfoService;
            this.PageStateService = pageStateService;
            this.retryPolicy = retryPolicy;
        }

        /// <summary>
        /// The key is either a variant key or a page content key, and IsVariantKey chooses the
        /// path. Without publishNow any user may restore, and the new versions are left for later
        /// approval; publishing at once needs the approver role.
        /// </summary>
        public void Restore(int key, DateTime restoreToDateTime, bool publishNow)
        {
            // Check user permissions.
            if (!this.ContentContextProvider.IsUserContentApprover && publishNow)
            {
                throw new InvalidOperationException("The user " + this.ContentContextProvider.CurrentUserProfile.UserName + " is not allowed to publish so cannot rollback & publish now.");
            }

            try
            {
                // The restore path and the cache reset are passed as one delegate with the unit of
                // work, so whatever the policy re-runs is the whole path, including its
                // intermediate saves.
                this.retryPolicy.Execute(
                    () =>
                    {
                        if (this.IsVariantKey(key))
                        {
                            this.RestoreRootVariant(key, restoreToDateTime, publishNow);
                        }
                        else
                        {
                            this.RestorePage(key, restoreToDateTime, publishNow);
                        }

                        // Reached only when the restore path returned without throwing, so cache
                        // keys are reset only after the new versions have been saved.
                        this.ContentCacheKeyProvider.Reset();
                    },
                    this.UnitOfWork);
            }
            catch (Exception) when (!System.Diagnostics.Debugger.IsAttached)
            {
                throw;
            }
        }

        /// <summary>
        /// Only shared fields of the variant's content keys are restored here; content items and
        /// non-shared fields are left as they are, which is what RestorePage handles.
        /// </summary>
        private void RestoreRootVariant(int variantKey, DateTime restoreToDateTime, bool publishNow)
        {
            // Captured once so every copy made by this restore carries the same PublishOn and
            // ApprovedOn values.
            var now = DateTimeProvider.Current.Now;
            if (!this.PublishInfoService.HasPublishedDate(variantKey, restoreToDateTime))
            {
                throw new ArgumentException($"The root variant with a variantKey of {variantKey} did not have a published date of {restoreToDateTime} that it could be restored to.");
            }

            // First remove any shared fields which are already pending on this root content item's
            // pages and/or root variants. We need to do this because only one shared <ContentItemField> version
            // can be pending for publish for a given ContentKey (because ContentItemFieldContentKeyRule)
            // so any existing pending shared field versions would prevent us for copying
            // the rolled back shared field versions on this root content item. 
            var contentKeys = this.ContentItemRepository.GetContentKeysForVariant(variantKey).ToList();
            // Pending shared fields are matched by PublishOn being null; GetPagedContentItemFields
            // then narrows them to the variant's content keys.
            var pendingSharedFieldsOnThisVariantQuery = this.ContentItemFieldRepository.GetTable().Where(o => o.IsSharedField && o.PublishOn == null);
            foreach (var pendingField in this.ContentItemFieldRepository.GetPagedContentItemFields(pendingSharedFieldsOnThisVariantQuery, contentKeys))
            {
                this.ContentItemFieldRepository.Delete(pendingField);
            }
            
            // Flushes the deletions before any replacement versions are inserted, so the
            // one-pending-shared-version rule is not hit by the copies.
            this.UnitOfWork.Save();

            // Now, copy all shared <ContentItemField> versions from the rollback [published] date and publish
            // them now. Copy them so that they become the currently published versions.
            foreach (var contentKey in contentKeys)
            {
                // Each content key serves as its own page key and as the only restore-date key,
                // and the flags (shared true, non-shared false) limit the copy to shared fields.
                this.CreateCopiesNeededForContentItemFields(contentKey, restoreToDateTime, publishNow, now, new List<int> {contentKey}, true, false);
            }
            
            this.UnitOfWork.Save();

            // Invalidate both the variant and the pages on that variant in the page state cache.
            // NOTE: as [pending] shared ContentItemFields have been removed above, updating the
            // page state on the root variant and its pages will re-see all shared field versions
            // from the [published] rollback date as the latest published version. This is good as
            // these matching <ContentItemField> versions should have only been made pending by
            // the rollback of this root variant. 
            foreach (var contentKey in contentKeys)
            {
                this.PageStateService.Update(contentKey);
            }

            this.PageStateService.UpdateVariant(variantKey);
            this.UnitOfWork.Save();
        }

        /// <summary>
        /// All checks run before anything is deleted: no publish date after now, a published date
        /// at restoreToDateTime, not a linked page, and an existing latest item. Any failure throws
        /// and leaves the data untouched.
        /// </summary>
        private void RestorePage(int contentKey, DateTime restoreToDateTime, bool publishNow)
        {
            int variantKeyForContentKey = this.ContentItemRepository.GetVariantKeyForContentKey(contentKey);
            // Decides whether shared fields take part: with several variants they are left to the
            // root variant restore, both when deleting pending fields and when copying.
            var hasMultipleVariants = this.ContentItemRepository.HasMultipleVariants(variantKeyForContentKey);

            var now = DateTimeProvider.Current.Now;

            ValidateContentKeyIsForPage(this.ContentItemRepository, contentKey);

            // Any publish or rollback date later than now blocks the restore until that date
            // passes.
            if (this.PublishInfoService.FindPublishDates(contentKey, DateTimeProvider.Current.Now).Any())
            {
                throw new ArgumentException($"The page with a contentKey of {contentKey} had a future publish or rollback date. It cannot be rolled back to an old version until after that date.");
            }

            if (!this.PublishInfoService.HasPublishedDate(contentKey, restoreToDateTime))
            {
                throw new ArgumentException($"The page with a contentKey of {contentKey} did not have a published date of {restoreToDateTime} that it could be restored to.");
            }

            // Projects LinkedToContentKey, so the result is null both when no row exists and when
            // the page links to nothing.
            var linkedToContentKey = this.ContentItemRepository.GetTable().Where(o => o.ContentKey == contentKey).Select(o => o.LinkedToContentKey).FirstOrDefault();
            if (linkedToContentKey != null)
            {
                throw new ArgumentException("Restore of linked pages is not valid. The page this links to can be restored and that will cause this to restore.");
            }

            // Find everything needed to make a version of the content items as of the date the user specified.
            var contentItemsOnRestoreToDate = this.FindPublishedContentItemsOnPageQuery(contentKey, restoreToDateTime);
            // Materialised now, before deletions and inserts, so the key list reflects the state
            // before this restore changes anything.
            var contentItemsKeysOnRestoreDate = contentItemsOnRestoreToDate.Select(o => o.ContentKey).ToArray();

            // Left deferred and used as a subquery in the pending field and unpublished item
            // queries below.
            var allContentItemsQuery = this.ContentItemRepository.GetTable().Where(o => o.PageContentKey == contentKey);

            var latestPublishedContentItem = this.ContentItemRepository.GetLatestContentItemByKey(contentKey);
            if (latestPublishedContentItem == null)
            {
                throw new ArgumentException("There was no ContentItemModel found for the given ContentKey of " + contentKey);
            }

            // Sort order and parent are captured before any change and written back after the
            // copies, so the restored page keeps its present position rather than the one it had
            // on the restore date.
            var currentSortOrderForPage = latestPublishedContentItem.SortOrder;
            var currentParentNodeKeyWhenUsingOldLayout = this.FindParent(latestPublishedContentItem)?.VariantKey;

            var pendingContentItemFields = this.ContentItemFieldRepository.GetTable().Where(o => allContentItemsQuery.Any(p => p.ContentKey == o.ContentKey) && o.PublishOn == null);
            if (hasMultipleVariants)
            {
                // Keeps pending shared fields, matching the field copy at the end, which skips
                // shared fields when there are several variants.
                pendingContentItemFields = pendingContentItemFields.Where(o => o.IsSharedField == false);
            }

            foreach (var fieldToRemove in pendingContentItemFields.ToList())
            {
                this.ContentItemFieldRepository.Delete(fieldToRemove);
            }

            // Remove any unpublished rows so we can move them to a new 'current' version.
            var unpublishedContentItems = this.ContentItemRepository.GetTable().Where(o => allContentItemsQuery.Any(p => p.ContentKey == o.ContentKey) && o.PublishOn == null).ToList();
            foreach (var unpublishedContentItem in unpublishedContentItems)
            {
                this.ContentItemRepository.Delete(unpublishedContentItem);
            }

            this.UnitOfWork.Save();

            // The restore-date query is enumerated only here, after the deletions were saved.
            this.CreateCopiesNeededForContentItems(contentKey, publishNow, now, contentItemsOnRestoreToDate.ToList());
            // Read again after the copies are inserted, so the sort order and parent are applied
            // to the item now returned as latest for the page key.
            latestPublishedContentItem = this.ContentItemRepository.GetLatestContentItemByKey(contentKey);
            if (latestPublishedContentItem != null)
            {
                latestPublishedContentItem.SortOrder = currentSortOrderForPage;
                latestPublishedContentItem.ParentKey = currentParentNodeKeyWhenUsingOldLayout;
            }

            // Deleted unpublished rows are excluded by Id so they are not given paths and depths.
            var allContentItems = this.FindCurrentContentItemsOnPageQuery(contentKey).Where(o => !unpublishedContentItems.Any(p => p.Id == o.Id)).ToList();
            foreach (var contentItem in allContentItems)
            {
                // Each item receives the whole list so its path and depth can be worked out from
                // the other items on the page.
                this.AdminService.UpdatePathAndDepth(contentItem, allContentItems);
            }

            this.UnitOfWork.Save();

            // With a single variant the page restore also copies shared fields, since no root
            // variant restore covers them; with several, only non-shared fields are copied.
            var includeSharedFields = !hasMultipleVariants;
            this.CreateCopiesNeededForContentItemFields(contentKey, restoreToDateTime, publishNow, now, contentItemsKeysOnRestoreDate, includeSharedFields);
            this.PageStateService.Update(contentKey);
            this.UnitOfWork.Save();
        }

        /// <summary>
        /// Two passes over content items. Example: restore-date items A(Id 1) and B(Id 2); current
        /// items A(Id 1), B(Id 7), C(Id 9). A is unchanged, so it is skipped. B gets a copy of Id
        /// 2, and C gets a retracted copy of Id 9.
        /// </summary>
        private void CreateCopiesNeededForContentItems(int contentKey, bool publishNow, DateTimeOffset now, IList<ContentItem> contentItemsOnRestoreDate)
        {
            var allContentItems = this.FindCurrentContentItemsOnPage(contentKey);

            foreach (var contentItem in contentItemsOnRestoreDate)
            {
                // A matching Id means the restore-date version is still the current one, so no new
                // version is needed.
                if (allContentItems.FirstOrDefault(o => o.ContentKey == contentItem.ContentKey).Id != contentItem.Id)
                {
                    var copy = (ContentItem)this.CopyService.CopyBasic(contentItem);
                    copy.CreatedById = this.ContentContextProvider.CurrentUserProfile.Id;
                    // The retraction flag is carried onto the copy only when set; otherwise the
                    // copy keeps whatever CopyBasic gave it.
                    if (contentItem.IsRetracted)
                    {
                        copy.IsRetracted = contentItem.IsRetracted;
                    }

                    // Without publishNow the publish and approval values stay as CopyBasic left
                    // them, and the copy awaits approval.
                    if (publishNow)
                    {
                        copy.PublishOn = now;
                        copy.ApprovedById = this.ContentContextProvider.CurrentUserProfile.Id;
                        copy.ApprovedOn = now;
                    }

                    this.ContentItemRepository.Insert(copy);
                }
            }

            foreach (var currentContentItem in allContentItems)
            {
                // A current item with no version on the restore date existed only later, so it is
                // re-versioned as retracted.
                if (contentItemsOnRestoreDate.FirstOrDefault(o => o.ContentKey == currentContentItem.ContentKey) == null)
                {
                    var copy = (ContentItem)this.CopyService.CopyBasic(currentContentItem);
                    copy.CreatedById = this.ContentContextProvider.CurrentUserProfile.Id;
                    copy.IsRetracted = true;
                    // A default variant whose runtime type is named HomePage cannot be retracted,
                    // so the whole restore stops with this exception.
                    if (copy.IsDefaultVariant && copy.GetType().Name.EqualsIgnoreCase("HomePage"))
                    {
                        throw new InvalidOperationException("It is not possible to restore the homepage.");
                    }

                    if (publishNow)
                    {
                        copy.PublishOn = now;
                        copy.ApprovedById = this.ContentContextProvider.CurrentUserProfile.Id;
                        copy.ApprovedOn = now;
                    }

                    this.ContentItemRepository.Insert(copy);
                }
            }
        }

        /// <summary>
        /// Builds two field lists once and passes them to the create and retract passes. The
        /// current list holds every version of the page's current items, and the restore-date list
        /// holds versions published at or before the restore time for the given keys.
        /// </summary>
        private void CreateCopiesNeededForContentItemFields(int pageContentKey, DateTime restoreToDateTime, bool publishNow, DateTimeOffset now, IList<int> contentKeysOnRestoreToDateTime, bool includeSharedFields = true, bool includeNonSharedFields = true)
        {
            // Filters on the shared flag. Shared only gives IsSharedField, and non-shared only
            // gives not shared. When both flags are true, or both are false, no filter is applied
            // and all fields pass.
            Func<IQueryable<ContentItemField>, IQueryable<ContentItemField>> limitFields = fields =>
            {
                if (!includeSharedFields || !includeNonSharedFields)
                {
                    if (includeSharedFields)
                    {
                        fields = fields.Where(o => o.IsSharedField);
                    }

                    if (includeNonSharedFields)
                    {
                        fields = fields.Where(o => o.IsSharedField == false);
                    }
                }

                return fields;
            };
            var allContentItemKeys = this.FindCurrentContentItemsOnPageQuery(pageContentKey).Select(o => o.ContentKey).Distinct().ToArray();
            // Holds published and pending versions alike, so the Find helpers can prefer a pending
            // version as the current one.
            var currentPossibleContentItemFields = this.ContentItemFieldRepository.GetPagedContentItemFields(
                limitFields(this.ContentItemFieldRepository.GetTable()), allContentItemKeys);
            // Only versions whose PublishOn is at or before restoreToDateTime, so a pending
            // version never counts as the restore-date state.
            var contentFieldsOnRestoreToDate = this.ContentItemFieldRepository.GetPagedContentItemFields(
                limitFields(this.ContentItemFieldRepository.GetTable().Where(o => o.PublishOn != null && o.PublishOn <= restoreToDateTime)), contentKeysOnRestoreToDateTime);

            // Every new field version goes through here, stamped with the current user and the
            // shared publish time. The flag is the published version's own retraction state when
            // restoring, or true when retracting.
            Action<ContentItemField, bool> copyAndRetractField = (contentItemField, isRetracted) =>
            {
                var copy = (ContentItemField)this.CopyService.CopyBasic(contentItemField);
                copy.CreatedById = this.ContentContextProvider.CurrentUserProfile.Id;
                copy.IsRetracted = isRetracted;

                if (publishNow)
                {
                    copy.PublishOn = now;
                    copy.ApprovedById = this.ContentContextProvider.CurrentUserProfile.Id;
                    copy.ApprovedOn = now;
                }

                this.ContentItemFieldRepository.Insert(copy);
            };
            // Both passes read the same lists built above, so the retract pass does not see copies
            // inserted by the create pass.
            this.CreateNewContentItemFieldVersions(currentPossibleContentItemFields, contentFieldsOnRestoreToDate, contentKeysOnRestoreToDateTime, copyAndRetractField, limitFields);
            this.CreateRetractedContentItemFieldVersions(currentPossibleContentItemFields, contentFieldsOnRestoreToDate, allContentItemKeys, copyAndRetractField, limitFields);
        }

        /// <summary>
        /// For each restore-date key and field name, copies the restore-date version forward when
        /// it differs from the current one. Example: "Title" has Id 5 published before the restore
        /// date, Id 9 after it, and Id 12 pending. The restore-date match is Id 5 and the current
        /// match is Id 12, so Id 5 is copied.
        /// </summary>
        private void CreateNewContentItemFieldVersions(IList<ContentItemField> currentPossibleContentItemFields, IList<ContentItemField> contentFieldsOnRestoreToDate, IList<int> contentKeysOnRestoreToDate, Action<ContentItemField, bool> copyAndRetractField, Func<IQueryable<ContentItemField>, IQueryable<ContentItemField>> limitFields)
        {
            // Only language, persona and device combinations that had contextual fields on the
            // restore date are checked in this pass.
            var distinctContexts = contentFieldsOnRestoreToDate.Where(o => o.FieldType == FieldType.Contextual.ToString()).Select(o => new ContentContextModel
            {
                DeviceType = o.DeviceType,
                LanguageId = o.LanguageId.Value,
                PersonaId = o.PersonaId.Value
            }).Distinct().ToList();
            // Field names come from every version of each key, then limitFields applies the shared
            // or non-shared filter.
            var currentContentItemFieldsToConsider = this.ContentItemFieldRepository.GetPagedContentItemFields(this.ContentItemFieldRepository.GetTable(), contentKeysOnRestoreToDate);

            foreach (var contentKey in contentKeysOnRestoreToDate)
            {
                var generalFields = currentContentItemFieldsToConsider.Where(o => o.ContentKey == contentKey && o.FieldType == FieldType.General.ToString()).AsQueryable();
                generalFields = limitFields(generalFields);
                foreach (var fieldName in generalFields.Select(o => o.FieldName).Distinct())
                {
                    var matchingPublished = this.FindGeneralField(contentFieldsOnRestoreToDate, contentKey, fieldName);
                    if (matchingPublished != null)
                    {
                        // If the found published content item field is different in anyway from the matching current (non retracted unpublished or published) field, create a new copy
                        // of the matching published field that is the same as what was published at the restored to time.
                        var matchingCurrent = this.FindGeneralField(currentPossibleContentItemFields, contentKey, fieldName);
                        // Ids are compared, so a restore-date version that is still current
                        // produces no copy.
                        if (matchingCurrent.Id != matchingPublished.Id)
                        {
                            copyAndRetractField(matchingPublished, matchingPublished.IsRetracted);
                        }
                    }
                }

                var contextualFieldsToConsider = currentContentItemFieldsToConsider.Where(o => o.ContentKey == contentKey && o.FieldType == FieldType.Contextual.ToString()).AsQueryable();
                contextualFieldsToConsider = limitFields(contextualFieldsToConsider);
                foreach (var fieldName in contextualFieldsToConsider.Select(o => o.FieldName).Distinct().ToList())
                {
                    foreach (var context in distinctContexts)
                    {
                        var matchingPublished = this.FindContextualField(contentFieldsOnRestoreToDate, contentKey, fieldName, context);
                        if (matchingPublished != null)
                        {
                            // If the found published content item field is different in anyway from the matching current (non retracted unpublished or published) field, create a new copy
                            // of the matching published field that is the same as what was published at the restored to time.
                            var matchingCurrent = this.FindContextualField(currentPossibleContentItemFields, contentKey, fieldName, context);
                            if (matchingCurrent.Id != matchingPublished.Id)
                            {
                                copyAndRetractField(matchingPublished, matchingPublished.IsRetracted);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each current key and field name, a current field with no restore-date version gets a
        /// retracted copy. For example, a field first added after the restore date is hidden again.
        /// </summary>
        private void CreateRetractedContentItemFieldVersions(IList<ContentItemField> currentPossibleContentItemFields, IList<ContentItemField> contentFieldsOnRestoreToDate, int[] currentContentKeys, Action<ContentItemField, bool> copyAndRetractField, Func<IQueryable<ContentItemField>, IQueryable<ContentItemField>> limitFields)
        {
            // Contexts come from current fields, with a null language or persona replaced by the
            // provider default; if no default exists, the restore throws.
            var distinctContexts = currentPossibleContentItemFields.Where(o => o.FieldType == FieldType.Contextual.ToString()).Select(o => new ContentContextModel
            {
                DeviceType = o.DeviceType,
                LanguageId = o.LanguageId ?? this.ContentContextProvider.DefaultLanguage?.Id ?? throw new Exception("No default language found."),
                PersonaId = o.PersonaId ?? this.ContentContextProvider.DefaultPersona?.Id ?? throw new Exception("No default persona found.")
            }).Distinct().ToList();
            var currentContentItemFieldsToConsider = this.ContentItemFieldRepository.GetPagedContentItemFields(this.ContentItemFieldRepository.GetTable(), currentContentKeys);

            foreach (var contentKey in currentContentKeys)
            {
                var generalFields = currentContentItemFieldsToConsider.Where(o => o.ContentKey == contentKey && o.FieldType == FieldType.General.ToString()).AsQueryable();
                generalFields = limitFields(generalFields);
                foreach (var fieldName in generalFields.Select(o => o.FieldName).Distinct().ToList())
                {
                    var matchingPublished = this.FindGeneralField(contentFieldsOnRestoreToDate, contentKey, fieldName);
                    // Only when the field did not exist on the restore date; fields that did exist
                    // were handled by the create pass.
                    if (matchingPublished == null)
                    {
                        // If a general field doesn’t appear on the restored to date, but exists now, we want to set that record to Retracted.
                        var matchingCurrent = this.FindGeneralField(currentPossibleContentItemFields, contentKey, fieldName);
                        if (matchingCurrent != null)
                        {
                            copyAndRetractField(matchingCurrent, true);
                        }
                    }
                }

                var contextualFieldsToConsider = currentContentItemFieldsToConsider.Where(o => o.ContentKey == contentKey && o.FieldType == FieldType.Contextual.ToString()).AsQueryable();
                contextualFieldsToConsider = limitFields(contextualFieldsToConsider);
                foreach (var fieldName in contextualFieldsToConsider.Select(o => o.FieldName).Distinct().ToList())
                {
                    foreach (var context in distinctContexts)
                    {
                        var matchingPublished = this.FindContextualField(contentFieldsOnRestoreToDate, contentKey, fieldName, context);
                        if (matchingPublished == null)
                        {
                            // Need to make sure ALL Context Fields are retracted that don’t show up on the date

                            // If a context field doesn’t appear on the restored to date, but exists now, we want to set that record to Retracted.
                            var matchingCurrent = this.FindContextualField(currentPossibleContentItemFields, contentKey, fieldName, context);
                            if (matchingCurrent != null)
                            {
                                copyAndRetractField(matchingCurrent, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prefers a pending version (PublishOn null) matching key, name (case-insensitive) and
        /// General type, and otherwise takes the highest PublishOn. On the restore-date list, which
        /// has no pending rows, that is the latest version published by the restore time.
        /// </summary>
        private ContentItemField FindGeneralField(IList<ContentItemField> fields, int contentKey, string fieldName)
        {
            var matchingPublished = fields.FirstOrDefault(o => o.ContentKey == contentKey && o.FieldName.EqualsIgnoreCase(fieldName) && o.FieldType == FieldType.General.ToString() && o.PublishOn == null);
            if (matchingPublished == null)
            {
                matchingPublished = fields.Where(o => o.ContentKey == contentKey && o.FieldName.EqualsIgnoreCase(fieldName) && o.FieldType == FieldType.General.ToString()).OrderByDescending(o => o.PublishOn).FirstOrDefault();
            }

            return matchingPublished;
        }

        /// <summary>
        /// Same selection as FindGeneralField, but also matches language and persona exactly and
        /// device type case-insensitively, so each context resolves separately.
        /// </summary>
        private ContentItemField FindContextualField(IList<ContentItemField> fields, int contentKey, string fieldName, ContentContextModel context)
        {
            var matchingPublished = fields.FirstOrDefault(o => o.ContentKey == contentKey && o.FieldName.EqualsIgnoreCase(fieldName) && o.LanguageId == context.LanguageId && o.PersonaId == context.PersonaId && o.DeviceType.EqualsIgnoreCase(context.DeviceType) && o.FieldType == FieldType.Contextual.ToString() && o.PublishOn == null);
            if (matchingPublished == null)
            {
                matchingPublished = fields.Where(o => o.ContentKey == contentKey && o.FieldName.EqualsIgnoreCase(fieldName) && o.LanguageId == context.LanguageId && o.PersonaId == context.PersonaId && o.DeviceType.EqualsIgnoreCase(context.DeviceType) && o.FieldType == FieldType.Contextual.ToString()).OrderByDescending(o => o.PublishOn).FirstOrDefault();
            }

            return matchingPublished;
        }
    }
}
