/*
 * Restores a page, or the shared fields of a root variant, to what was published on a given date
 * by writing new versions rather than editing old ones. Rollback checks publish permission, opens
 * a transaction and sends the key to the variant path or the page path, then resets the content
 * cache key provider and commits; any exception rolls the whole transaction back. Each path first
 * deletes unpublished drafts. It then compares the versions published by the rollback date with
 * the current ones. Old versions are copied where they differ, and retracted copies are made where
 * something exists now but did not then. Copies are published and approved at once only when
 * publishNow is set; otherwise they are left as new drafts.
 */
namespace Jalnotec.WebFramework.Content.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Content.Models;
    using Jalnotec.WebFramework.Content.Services.Interfaces;

    /// <summary>
    /// UnitOfWork and ContentItemRepository come from BaseContentService, so every repository used
    /// here shares the one unit of work and transaction.
    /// </summary>
    public class RollbackService : BaseContentService, IRollbackService, IDependency
    {
        /// <summary>
        /// Collaborators are injected through the constructor and never reassigned.
        /// </summary>
        protected readonly ICopyService CopyService;
        protected readonly IAdminService AdminService;
        protected readonly IContentContextProvider ContentContextProvider;
        protected readonly IContentCacheKeyProvider ContentCacheKeyProvider;
        protected readonly IPagePublishingService PagePublishingService;
        protected readonly IContentItemFieldRepository ContentItemFieldRepository;
        protected readonly IPageStateService PageStateService;
        protected readonly IPublishInfoService PublishInfoService;

        public RollbackService(
            IUnitOfWorkFactory unitOfWorkFactory,
            ICopyService copyService,
            IAdminService adminService,
            IContentContextProvider contentContextProvider,
            IContentCacheKeyProvider contentCacheKeyProvider,
            IPagePublishingService pagePublishingService,
            IPageStateService pageStateService,
            IPublishInfoService publishInfoService)
            : base(unitOfWorkFactory)
        {
            // The field repository is taken from the base unit of work, so its deletes and inserts
            // join the transaction opened in Rollback.
            this.ContentItemFieldRepository = this.UnitOfWork.GetTypedRepository<IContentItemFieldRepository>();
            this.CopyService = copyService;
            this.AdminService = adminService;
            this.ContentContextProvider = contentContextProvider;
            this.ContentCacheKeyProvider = contentCacheKeyProvider;
            this.PagePublishingService = pagePublishingService;
            this.PageStateService = pageStateService;
            this.PublishInfoService = publishInfoService;
        }

        /// <summary>
        /// key is either a variant key or a page content key, as IsVariantKey decides; rollbackDate
        /// must match a publish recorded by PublishInfoService for that key.
        /// </summary>
        public void Rollback(int key, DateTime rollbackDate, bool publishNow)
        {
            // The permission check runs before the transaction starts, so a refused publishNow
            // leaves nothing to undo.
            if (!this.ContentContextProvider.IsUserContentApprover && publishNow)
            {
                throw new InvalidOperationException("The user " + this.ContentContextProvider.CurrentUserProfile.UserName +
                                                    " is not allowed to publish so cannot rollback & publish now.");
            }

            // The intermediate Save calls inside the helper methods all run inside this
            // transaction, so a failure in any later step also undoes rows that were already
            // saved.
            this.UnitOfWork.BeginTransaction();

            try
            {
                if (this.IsVariantKey(key))
                {
                    this.RollbackRootVariant(key, rollbackDate, publishNow);
                }
                else
                {
                    this.RollbackPage(key, rollbackDate, publishNow);
                }

                // This is reached only when the chosen path finishes without throwing.
                this.ContentCacheKeyProvider.Reset();

                this.UnitOfWork.Save();
                this.UnitOfWork.CommitTransaction();
            }
            catch (Exception)
            {
                // The bare throw rethrows the original exception with its stack after the
                // transaction is undone.
                this.UnitOfWork.RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// Only shared fields are rolled back here. Every content item under the variant gets its
        /// shared-field versions restored, and content items themselves are not copied.
        /// </summary>
        private void RollbackRootVariant(int variantKey, DateTime rollbackDate, bool publishNow)
        {
            var now = DateTimeProvider.Current.Now;

            // When there is no recorded publish at rollbackDate, this throws before any draft is
            // deleted.
            if (!this.PublishInfoService.HasPublishedDate(variantKey, rollbackDate))
            {
                throw new ArgumentException(
                    $"The root variant with a variantKey of {variantKey} did not have a published date of {rollbackDate} that it could be restored to.");
            }

            var contentKeys = this.ContentItemRepository.GetContentKeysForVariant(variantKey).ToList();
            // The query selects unpublished shared-field drafts, and the next call limits them to
            // the variant's content keys.
            var fields = this.ContentItemFieldRepository.GetTable().Where(o => o.IsSharedField && o.PublishOn == null);
            foreach (var field in this.ContentItemFieldRepository.GetPagedContentItemFields(fields, contentKeys))
            {
                this.ContentItemFieldRepository.Delete(field);
            }

            // Deleted drafts are flushed first, because FindGeneralField and FindContextualField
            // prefer an unpublished version and would otherwise compare against a deleted draft.
            this.UnitOfWork.Save();

            // Each content key is passed as both the page key and the only rollback-date key, with
            // includeSharedFields true and includeNonSharedFields false, so limitFields keeps only
            // fields where IsSharedField is set.
            foreach (var containkey in contentKeys)
            {
                this.CreateCopiesNeededForContentItemFields(
                    containkey,
                    rollbackDate,
                    publishNow,
                    now,
                    new List<int>() { containkey },
                    true,
                    false);
            }

            this.UnitOfWork.Save();

            // Page state is refreshed per content item only after all copies are saved, and the
            // variant is refreshed last.
            foreach (var contentKey in contentKeys)
            {
                this.PageStateService.Update(contentKey);
            }

            this.PageStateService.UpdateVariant(variantKey);

            this.UnitOfWork.Save();
        }

        /// <summary>
        /// Deletes the page's drafts, restores its content items and their fields as published at
        /// rollbackDate, keeps the page's current sort order and parent, and restores item
        /// templates.
        /// </summary>
        private void RollbackPage(int contentKey, DateTime rollbackDate, bool publishNow)
        {
            var variantKey = this.ContentItemRepository.GetVariantKeyForContentKey(contentKey);
            // When the variant has several variants, shared fields are left out of both the draft
            // deletion and the field copy.
            var hasMultipleVariants = this.ContentItemRepository.HasMultipleVariants(variantKey);
            var now = DateTimeProvider.Current.Now;

            // Validation runs before anything is deleted, so a key that is not a page, or a date
            // with no recorded publish, throws with no changes made.
            this.ValidateContentKeyIsForPage(this.ContentItemRepository, contentKey);

            if (!this.PublishInfoService.HasPublishedDate(contentKey, rollbackDate))
            {
                throw new ArgumentException(
                    $"The page with a contentKey of {contentKey} did not have a published date of {rollbackDate} that it could be restored to.");
            }

            // These are the item versions published on the page at rollbackDate, and their keys
            // drive the field restore later.
            var contentItemsOnRollbackDate = this.FindPublishedContentItemsOnPage(contentKey, rollbackDate);
            var contentKeysOnRollbackDate = contentItemsOnRollbackDate.Select(o => o.ContentKey).ToArray();
            // This deferred query of items whose PageContentKey is this page is used as a subquery
            // in the two draft deletes below.
            var contentItemsQuery = this.ContentItemRepository.GetTable().Where(o => o.PageContentKey == contentKey);

            // delete all the unpublished content items and fields associated with this page
            var contentItem = this.ContentItemRepository.GetLatestContentItemByKey(contentKey, null);
            // A null here means there is no version at all for the key, so the method throws
            // before any draft is deleted.
            if (contentItem == null)
            {
                throw new ArgumentException("There was no ContentItemModel found for the given ContentKey of " + contentKey);
            }

            // Sort order and parent are read before drafts are deleted. They are then applied to
            // whatever version is latest once the copies are inserted, so the page stays where it
            // sits now.
            var sortOrder = contentItem.SortOrder;
            var parentVariantKey = this.FindParent(contentItem)?.VariantKey;

            // These are the draft field rows (PublishOn null) of every content item on the page,
            // not only the page item.
            var unpublishedContentItemFields = this.ContentItemFieldRepository.GetTable()
                .Where(o => contentItemsQuery.Any(p => p.ContentKey == o.ContentKey) && o.PublishOn == null);
            if (hasMultipleVariants)
            {
                unpublishedContentItemFields = unpublishedContentItemFields.Where(o => !o.IsSharedField);
            }

            foreach (var unpublishedContentItemField in unpublishedContentItemFields.ToList())
            {
                this.ContentItemFieldRepository.Delete(unpublishedContentItemField);
            }

            // The deleted drafts are kept in a list so that their Ids can be filtered out further
            // down.
            var unpublishedContentItems = this.ContentItemRepository.GetTable().Where(o => contentItemsQuery.Any(p => p.ContentKey == o.ContentKey) && o.PublishOn == null).ToList();
            foreach (var unpublishedContentItem in unpublishedContentItems)
            {
                this.ContentItemRepository.Delete(unpublishedContentItem);
            }

            // Deletes are saved before copying, so FindCurrentContentItemsOnPage sees the latest
            // published version of each key instead of a deleted draft.
            this.UnitOfWork.Save();

            this.CreateCopiesNeededForContentItems(contentKey, publishNow, now, contentItemsOnRollbackDate);

            contentItem = this.ContentItemRepository.GetLatestContentItemByKey(contentKey);
            // The latest version may now be a copy of the old page item, which would otherwise
            // bring back the sort order and parent it had at rollbackDate.
            if (contentItem != null)
            {
                contentItem.SortOrder = sortOrder;
                contentItem.ParentKey = parentVariantKey;
            }

            // Rows matching a deleted draft by Id are excluded. Each remaining item has its path
            // and depth recomputed against the full remaining list.
            var currentContentItemsOnPage = this.FindCurrentContentItemsOnPage(contentKey).Where(o => !unpublishedContentItems.Any(p => p.Id == o.Id)).ToList();
            foreach (var currentContentItem in currentContentItemsOnPage)
            {
                this.AdminService.UpdatePathAndDepth(currentContentItem, currentContentItemsOnPage);
            }

            this.UnitOfWork.Save();

            // Shared fields are restored here only when the variant has a single variant;
            // otherwise they are left as they are.
            var includeSharedFields = !hasMultipleVariants;

            // includeNonSharedFields keeps its default of true, so non-shared fields are always
            // restored for a page.
            this.CreateCopiesNeededForContentItemFields(
                contentKey,
                rollbackDate,
                publishNow,
                now,
                contentKeysOnRollbackDate,
                includeSharedFields);

            // The templates are looked up for the rollback-date items, which may differ from the
            // current ones.
            this.RestoreContentItemTemplates(contentItemsOnRollbackDate);
            this.PageStateService.Update(contentKey);

            this.UnitOfWork.Save();
        }

        /// <summary>
        /// Two passes over content items. Example: rollback date has A(Id 5) and B(Id 7); current
        /// has A(Id 5), B(Id 9), C(Id 11). A is skipped, B gets a copy of Id 7, and C gets a
        /// retracted copy of Id 11.
        /// </summary>
        private void CreateCopiesNeededForContentItems(int contentKey, bool publishNow, DateTimeOffset now, IList<ContentItem> contentItemsOnRollbackDate)
        {
            var currentContentItems = this.FindCurrentContentItemsOnPage(contentKey);

            foreach (var contentItem in contentItemsOnRollbackDate)
            {
                // When the current version of this key is the same row as the rollback-date
                // version, the item is already restored and no copy is made.
                if (currentContentItems.FirstOrDefault(o => o.ContentKey == contentItem.ContentKey).Id == contentItem.Id)
                {
                    continue;
                }

                var copy = this.CopyService.CopyBasic(contentItem);
                copy.CreatedById = this.ContentContextProvider.CurrentUserProfile.Id;
                // The retracted flag is carried over only when true; otherwise the copy keeps
                // whatever CopyBasic set.
                if (contentItem.IsRetracted)
                {
                    copy.IsRetracted = contentItem.IsRetracted;
                }

                // With publishNow, every copy from one rollback shares the same now value for
                // PublishOn and ApprovedOn.
                if (publishNow)
                {
                    copy.PublishOn = now;
                    copy.ApprovedById = this.ContentContextProvider.CurrentUserProfile.Id;
                    copy.ApprovedOn = now;
                }
                this.ContentItemRepository.Insert(copy);
            }

            foreach (var currentContentItem in currentContentItems)
            {
                // A key that still exists on the rollback-date list was dealt with by the first
                // loop.
                if (contentItemsOnRollbackDate.FirstOrDefault(o => o.ContentKey == currentContentItem.ContentKey) != null)
                {
                    continue;
                }

                var copy = this.CopyService.CopyBasic(currentContentItem);
                copy.CreatedById = this.ContentContextProvider.CurrentUserProfile.Id;
                copy.IsRetracted = true;

                if (publishNow)
                {
                    copy.PublishOn = now;
                    copy.ApprovedById = this.ContentContextProvider.CurrentUserProfile.Id;
                    copy.ApprovedOn = now;
                }
                this.ContentItemRepository.Insert(copy);
            }
        }

        /// <summary>
        /// Restores field versions for the page's items by comparing current fields with those
        /// published by rollbackDate. limitFields adds no filter when both flags are true. Shared
        /// true and non-shared false keeps only shared fields, and the reverse keeps only
        /// non-shared fields.
        /// </summary>
        private void CreateCopiesNeededForContentItemFields(
            int pageContentKey,
            DateTime rollbackDate,
            bool publishNow,
            DateTimeOffset now,
            IList<int> contentKeysOnRollbackDate,
            bool includeSharedFields = true,
            bool includeNonSharedFields = true)
        {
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
                            fields = fields.Where(o => !o.IsSharedField);
                        }
                    }

                    return fields;
                };

            // Current keys come from the items on the page now, which may include keys that did
            // not exist on the rollback date.
            var currentContentKeys = this.FindCurrentContentItemsOnPage(pageContentKey).Select(o => o.ContentKey).Distinct().ToArray();
            var currentPossibleContentItemFields = this.ContentItemFieldRepository
                .GetPagedContentItemFields(limitFields(this.ContentItemFieldRepository.GetTable()), currentContentKeys);

            // Only versions published on or before rollbackDate count, and later the lookups pick
            // the latest of these per field.
            var contentFieldsOnRollbackDate = this.ContentItemFieldRepository.GetPagedContentItemFields(
                limitFields(ContentItemFieldRepository.GetTable().Where(o => o.PublishOn != null && o.PublishOn <= rollbackDate)), contentKeysOnRollbackDate);

            // Every new version is inserted as a copy. isRetracted lets the same routine both
            // restore a version and hide a field.
            Action<ContentItemField, bool> copyAndRetractField = (contentItemField, isRetracted) =>
                {
                    var copy = this.CopyService.CopyBasic(contentItemField);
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

            // Both passes use the same two collections, fetched before any copy is inserted.
            this.CreateNewContentItemFieldVersions(currentPossibleContentItemFields, contentFieldsOnRollbackDate, contentKeysOnRollbackDate, copyAndRetractField, limitFields);
            this.CreateRetractedContentItemFieldVersions(currentPossibleContentItemFields, contentFieldsOnRollbackDate, currentContentKeys, copyAndRetractField, limitFields);
        }

        /// <summary>
        /// For each rollback-date key and each field name it has in any version, the version from
        /// the rollback date is copied when it is not already the current row.
        /// </summary>
        private void CreateNewContentItemFieldVersions(
            IList<ContentItemField> currentPossibleContentItemFields,
            IList<ContentItemField> contentFieldsOnRollbackDate,
            IList<int> contentKeysOnRollbackDate,
            Action<ContentItemField, bool> copyAndRetractField,
            Func<IQueryable<ContentItemField>, IQueryable<ContentItemField>> limitFields)
        {
            // Null language or persona is replaced by the site default, as in the retract pass.
            // Distinct needs ContentContextModel to compare by
            // value for duplicates to collapse.
            var contextualFieldsOnRollbackDate = contentFieldsOnRollbackDate
                .Where(o => o.FieldType == FieldType.Contextual.ToString())
                .Select(o => new ContentContextModel
                        {
                            DeviceType = o.DeviceType,
                            LanguageId = o.LanguageId ?? this.ContentContextProvider.DefaultLanguage.Id,
                            PersonaId = o.PersonaId ?? this.ContentContextProvider.DefaultPersona.Id
                        })
                    .Distinct()
                    .ToList();

            // clean up existing pages, in case page level fields were deleted
            var allPagedContentItemFields = this.ContentItemFieldRepository.GetPagedContentItemFields(
                ContentItemFieldRepository.GetTable(), contentKeysOnRollbackDate);
            foreach (var contentKey in contentKeysOnRollbackDate)
            {
                // Field names come from every stored version of the key, so a name whose current
                // version was retracted can still be restored.
                var generalFieldsOnCurrentPage = limitFields(
                    allPagedContentItemFields.Where(
                    o => o.ContentKey == contentKey && o.FieldType == FieldType.General.ToString()).AsQueryable()).Select(o => o.FieldName).Distinct();
                foreach (var fieldName in generalFieldsOnCurrentPage)
                {
                    var generalFieldOnRollbackDate = this.FindGeneralField(
                        contentFieldsOnRollbackDate, contentKey, fieldName);
                    if (generalFieldOnRollbackDate != null)
                    {
                        var currentField = this.FindGeneralField(
                            currentPossibleContentItemFields, contentKey, fieldName);
                        // Same Id means the current version already is the rollback-date version,
                        // so no copy is made.
                        if (currentField.Id != generalFieldOnRollbackDate.Id)
                        {
                            copyAndRetractField(
                                generalFieldOnRollbackDate, generalFieldOnRollbackDate.IsRetracted);
                        }
                    }
                }

                var contextualFieldsOnCurrentPage = limitFields(allPagedContentItemFields.Where(
                    o => o.ContentKey == contentKey && o.FieldType == FieldType.Contextual.ToString())
                    .AsQueryable()).Select(o => o.FieldName).Distinct().ToList();
                // Each contextual field name is tried with every device, language and persona
                // combination found on the rollback date across all keys, and combinations the
                // field never had return null and are skipped.
                foreach (var fieldName in contextualFieldsOnCurrentPage)
                {
                    foreach (var context in contextualFieldsOnRollbackDate)
                    {
                        var contextualFieldOnRollbackDate = this.FindContextualField(
                            contentFieldsOnRollbackDate, contentKey, fieldName, context);
                        if (contextualFieldOnRollbackDate != null)
                        {
                            var currentField = this.FindContextualField(
                                currentPossibleContentItemFields, contentKey, fieldName, context);
                            if (currentField.Id != contextualFieldOnRollbackDate.Id)
                            {
                                copyAndRetractField(
                                    contextualFieldOnRollbackDate, contextualFieldOnRollbackDate.IsRetracted);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides fields that exist now but had no version by the rollback date by inserting a
        /// retracted copy of the current version.
        /// </summary>
        private void CreateRetractedContentItemFieldVersions(
            IList<ContentItemField> currentPossibleContentItemFields,
            IList<ContentItemField> contentFieldsOnRollbackDate,
            int[] currentContentKeys,
            Action<ContentItemField, bool> copyAndRetractField,
            Func<IQueryable<ContentItemField>, IQueryable<ContentItemField>> limitFields)
        {
            // These contexts come from the current fields, so contexts that exist only now are
            // also checked for retraction.
            var currentContextualFields = currentPossibleContentItemFields
                .Where(o => o.FieldType == FieldType.Contextual.ToString())
                .Select(
                    o => new ContentContextModel
                    {
                        DeviceType = o.DeviceType,
                        LanguageId = o.LanguageId ?? this.ContentContextProvider.DefaultLanguage.Id,
                        PersonaId = o.PersonaId ?? this.ContentContextProvider.DefaultPersona.Id
                    })
                .Distinct()
                .ToList();

            // retract all the fields that exist in the current list but not the rollback date list. Only do to fields on the pages being acted on.
            var allPagedContentItemFields = this.ContentItemFieldRepository.GetPagedContentItemFields(ContentItemFieldRepository.GetTable(), currentContentKeys);
            foreach (var contentKey in currentContentKeys)
            {
                var currentGeneralFields = limitFields(allPagedContentItemFields.Where(
                    o => o.ContentKey == contentKey && o.FieldType == FieldType.General.ToString())
                    .AsQueryable()).Select(o => o.FieldName).Distinct().ToList();
                foreach (var fieldName in currentGeneralFields)
                {
                    var generalFieldOnRollbackDate = this.FindGeneralField(contentFieldsOnRollbackDate, contentKey, fieldName);
                    // A field name that had no version by rollbackDate did not exist then, so its
                    // current version is retracted.
                    if (generalFieldOnRollbackDate == null)
                    {
                        var currentField = this.FindGeneralField(
                            currentPossibleContentItemFields, contentKey, fieldName);
                        if (currentField != null)
                        {
                            copyAndRetractField(currentField, true);
                        }
                    }
                }

                var currentContextualFieldsOnPage = limitFields(allPagedContentItemFields.Where(
                    o => o.ContentKey == contentKey && o.FieldType == FieldType.Contextual.ToString())
                    .AsQueryable()).Select(o => o.FieldName).Distinct().ToList();
                foreach (var fieldName in currentContextualFieldsOnPage)
                {
                    foreach (var context in currentContextualFields)
                    {
                        var contextualFieldOnRollbackDate = this.FindContextualField(contentFieldsOnRollbackDate, contentKey, fieldName, context);
                        if (contextualFieldOnRollbackDate == null)
                        {
                            var currentField = this.FindContextualField(currentPossibleContentItemFields, contentKey, fieldName, context);
                            if (currentField != null)
                            {
                                copyAndRetractField(currentField, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An unpublished version is preferred; otherwise the one with the latest PublishOn wins.
        /// Example: versions published Mar and May plus a draft give the draft; without the draft,
        /// May. The name is matched ignoring case.
        /// </summary>
        private ContentItemField FindGeneralField(IList<ContentItemField> fields, int contentKey, string fieldName)
        {
            var field = fields.FirstOrDefault(o => o.ContentKey == contentKey && o.FieldName.EqualsIgnoreCase(fieldName) && o.FieldType == FieldType.General.ToString() && !o.PublishOn.HasValue);
            if (field == null)
            {
                field = fields.Where(o => o.ContentKey == contentKey && o.FieldName.EqualsIgnoreCase(fieldName) && o.FieldType == FieldType.General.ToString()).OrderByDescending(o => o.PublishOn).FirstOrDefault();
            }
            return field;
        }

        /// <summary>
        /// This follows the same order as FindGeneralField, and the language, persona and device
        /// type must also match the given context.
        /// </summary>
        private ContentItemField FindContextualField(
            IList<ContentItemField> fields, int contentKey, string fieldName, ContentContextModel context)
        {
            var field = fields.FirstOrDefault(
                o => o.ContentKey == contentKey && o.FieldName.EqualsIgnoreCase(fieldName) && o.LanguageId == context.LanguageId && o.PersonaId == context.PersonaId && o.DeviceType.EqualsIgnoreCase(context.DeviceType) && o.FieldType == FieldType.Contextual.ToString() && !o.PublishOn.HasValue);
            if (field == null)
            {
                field = fields.Where(o => o.ContentKey == contentKey && o.FieldName.EqualsIgnoreCase(fieldName) && o.LanguageId == context.LanguageId && o.PersonaId == context.PersonaId && o.DeviceType.EqualsIgnoreCase(context.DeviceType) && o.FieldType == FieldType.Contextual.ToString()).OrderByDescending(o => o.PublishOn).FirstOrDefault();
            }
            return field;
        }

        /// <summary>
        /// Calls Restore on the template record used by each restored non-page, non-template item,
        /// for the site's current theme. The changes are saved by RollbackPage's final Save.
        /// </summary>
        private void RestoreContentItemTemplates(IList<ContentItem> contentItems)
        {
            var contentItemTemplateRepository = this.UnitOfWork.GetRepository<ContentItemTemplate>();
            var themeId = SiteContext.Current.WebsiteDto.ThemeId;

            foreach (var contentItem in contentItems.Where(o => !o.IsPage && !o.IsTemplate))
            {
                // Items that use the default template have no named template to restore.
                if (contentItem.UseDefaultTemplate)
                {
                    continue;
                }

                var templateName = contentItem.TemplateView;
                var templateGroup = string.Empty;
                // TemplateView is read as "Group/Name"; without a slash the group is the empty
                // string. Example: "Cards/Wide" gives group Cards and name Wide.
                if (templateName.Contains("/"))
                {
                    var parts = templateName.Split('/');
                    templateName = parts[1];
                    templateGroup = parts[0];
                }

                var contentItemTemplate = contentItemTemplateRepository.GetTable().FirstOrDefault(
                    o => o.ContentItemClass == contentItem.Class && o.ThemeId == themeId && o.Name == templateName && o.Group == templateGroup);
                // A missing template throws, which makes Rollback undo the whole transaction.
                if (contentItemTemplate == null)
                {
                    throw new ArgumentException("There was no Content Item Template found with Content Item Class: " + contentItem.Class + " and Group/Name: " + contentItem.TemplateView + ".");
                }

                contentItemTemplate.Restore();
            }
        }
    }
}
