/*
 * Keeps the ContentPageState table as a per-page summary of publish status, built from content
 * items, their widgets and their fields. Update(contentKey) removes a page's rows and rebuilds a
 * general row (no language, persona or device) and one row per contextual language/persona/device
 * combination, then copies the results onto pages linked to it. UpdateVariant rebuilds
 * variant-level rows, whose ContentKey is null, and rewrites node paths and default-variant flags
 * for the variant group. The linkedContentKeys, linkedVariantKeys and isRetracted fields carry
 * state between the private helpers during one call, so calls on the same instance share them.
 * Every change goes through one unit of work.
 */
namespace Jalnotec.WebFramework.Content.Services
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;

    using Jalnotec.Common.Helpers;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Content.Models;
    using Jalnotec.WebFramework.Content.Services.Interfaces;

    public class PageStateService : IPageStateService, IDependency
    {
        protected readonly IContentItemRepository ContentItemRepository;
        protected readonly IContentItemFieldRepository ContentItemFieldRepository;
        protected readonly IRepository<ContentPageState> ContentPageStateRepository;
        protected readonly IExperimentRepository ExperimentRepository;
        protected readonly IPerRequestCacheManager PerRequestCacheManager;
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IContentItemMapper ContentItemMapper;

        /// <summary>
        /// Set per page in UpdateGeneralState and copied onto every page state row by
        /// UpdateBasicFields. It must be assigned before any row for that page is created or refreshed.
        /// </summary>
        private bool isRetracted;
        /// <summary>
        /// Content keys of non-retracted items whose LinkedToContentKey is the page being updated.
        /// Update fills this before DeleteExistingStates runs, and the general and contextual
        /// passes read it to copy the page's status onto those linked pages.
        /// </summary>
        private IList<int> linkedContentKeys;
        /// <summary>
        /// Variant keys of non-retracted items linked to any content key in the variant group being
        /// updated. UpdateVariant fills this first, and the delete, root-state, path and
        /// default-variant steps read it.
        /// </summary>
        private IList<int> linkedVariantKeys;

        /// <summary>
        /// Every repository comes from the single unit of work fetched here, so inserts and deletes
        /// across them are committed together by UnitOfWork.Save.
        /// </summary>
        public PageStateService(IPerRequestCacheManager perRequestCacheManager, IUnitOfWorkFactory unitOfWorkFactory, IContentItemMapper contentItemMapper)
        {
            this.PerRequestCacheManager = perRequestCacheManager;
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.ContentItemMapper = contentItemMapper;
            this.ContentItemRepository = this.UnitOfWork.GetTypedRepository<IContentItemRepository>();
            this.ContentItemFieldRepository = this.UnitOfWork.GetTypedRepository<IContentItemFieldRepository>();
            this.ContentPageStateRepository = this.UnitOfWork.GetRepository<ContentPageState>();
            this.ExperimentRepository = this.UnitOfWork.GetTypedRepository<IExperimentRepository>();
        }

        /// <summary>
        /// The delete must run before the rebuild because EnsurePageStateExists does nothing while
        /// any matching row exists. A null websiteId clears and rebuilds every website.
        /// </summary>
        public void RedoPageState(Guid? websiteId = null)
        {
            if (!websiteId.HasValue)
            {
                this.UnitOfWork.DataProvider.SqlExecuteNonQuery("DELETE FROM ContentPageState");
            }
            else
            {
                this.UnitOfWork.DataProvider.SqlExecuteNonQuery("DELETE FROM ContentPageState WHERE WebsiteId = @websiteId", new Collection<IDbDataParameter> { new SqlParameter("@websiteId", websiteId.Value) });
            }

            this.EnsurePageStateExists(websiteId);
        }

        /// <summary>
        /// Builds rows only when the scope has none at all. A single existing row, even in an
        /// incomplete table, turns the call into a no-op. Only top-level page items are chosen,
        /// meaning not a template, a page, and not linked. Linked pages get their rows through the
        /// page they link to.
        /// </summary>
        public void EnsurePageStateExists(Guid? websiteId = null)
        {
            if (this.ContentPageStateRepository.GetTable().Any(o => websiteId == null || o.WebsiteId == websiteId))
            {
                return;
            }

            // The filter mirrors the checks at the start of Update, which throws for linked,
            // template or non-page keys. Distinct is needed because one content key can have
            // several item rows, one per publish version.
            foreach (var contentKey in this.ContentItemRepository.GetTable().Where(o => (websiteId == null || o.WebsiteId == websiteId) && !o.IsTemplate && o.IsPage && !o.LinkedToContentKey.HasValue).Select(o => o.ContentKey).Distinct().ToList())
            {
                this.Update(contentKey);
            }

            // The variant pass runs after every content row exists, because SetVariantPath and
            // SetDefaultVariant change existing rows by VariantKey.
            foreach (var variantKey in this.ContentItemRepository.GetTable().Where(o => (websiteId == null || o.WebsiteId == websiteId) && !o.IsTemplate && o.IsPage && !o.LinkedToContentKey.HasValue).Select(o => o.VariantKey).Distinct().ToList())
            {
                this.UpdateVariant(variantKey.Value);
            }

            this.UnitOfWork.Save();
        }

        /// <summary>
        /// Content rows for each key in the group are refreshed before UpdateVariant, for the same
        /// reason: the variant pass rewrites rows that must already exist.
        /// </summary>
        public void UpdateAll(int variantKey)
        {
            foreach (var contentKey in this.ContentItemRepository.GetContentKeysForVariant(variantKey).ToList())
            {
                this.Update(contentKey);
            }

            this.UpdateVariant(variantKey);

            this.UnitOfWork.Save();
        }

        /// <summary>
        /// Only the cached experiment for this key is dropped, so UpdateBasicFields reads a changed
        /// experiment fresh. The cached content item and has-variants entries stay for the rest of
        /// the request.
        /// </summary>
        public void Update(int contentKey)
        {
            this.PerRequestCacheManager.Remove("PageStateService:UpdateBasicFields_Experiments_" + contentKey);

            // Each check uses Any over all rows of the key, so a single row carrying the flag is
            // enough to reject the call.
            if (this.ContentItemRepository.GetTable().Any(o => o.ContentKey == contentKey && o.LinkedToContentKey.HasValue))
            {
                throw new InvalidOperationException("The ContentItem with the ContentKey of " + contentKey + " is LinkedTo another ContentItemModel, Update needs to be called on that ContentItemModel's ContentKey");
            }

            if (this.ContentItemRepository.GetTable().Any(o => o.ContentKey == contentKey && o.IsTemplate))
            {
                throw new InvalidOperationException("The ContentItem with the ContentKey of " + contentKey + " is a template, it does not store page state and this should not be called for it.");
            }

            if (this.ContentItemRepository.GetTable().Any(o => o.ContentKey == contentKey && !o.IsPage))
            {
                throw new InvalidOperationException("The ContentItem with the ContentKey of " + contentKey + " not a page, and we should not be updating page state for it.");
            }

            // This is reset before any row is built so that a value left by an earlier call on
            // this instance does not carry over.
            this.isRetracted = false;

            // The linked keys are collected before deleting because DeleteExistingStates reads
            // this list.
            this.linkedContentKeys = this.ContentItemRepository.GetTable().Where(o => !o.IsRetracted && o.LinkedToContentKey.HasValue && o.LinkedToContentKey == contentKey).Select(o => o.ContentKey).ToList();
            this.DeleteExistingStates(contentKey);

            // A key with no items left has its old rows removed above and ends here with no state
            // at all.
            if (!this.ContentItemRepository.GetTable().Any(o => o.ContentKey == contentKey))
            {
                return;
            }

            // The page item and its widgets are the items whose PageContentKey is the page. The
            // query stays deferred so the field queries can use it as a subquery.
            var queryForPageAndWidgets = this.ContentItemRepository.GetTable().Where(o => o.PageContentKey == contentKey);
            // The general pass must run first because it sets isRetracted, which UpdateBasicFields
            // copies onto the contextual rows built next.
            this.UpdateGeneralState(contentKey, queryForPageAndWidgets);
            this.UpdateContextualStates(contentKey, queryForPageAndWidgets);

            this.UnitOfWork.Save();
        }

        private void DeleteExistingStates(int contentKey)
        {
            bool needsSave = false;

            foreach (var state in this.ContentPageStateRepository.GetTable().Where(o => o.ContentKey == contentKey || o.LinkedToContentKey == contentKey || this.linkedContentKeys.Contains(contentKey)).ToList())
            {
                needsSave = true;

                this.ContentPageStateRepository.Delete(state);
            }

            if (needsSave)
            {
                this.UnitOfWork.Save();
            }
        }

        /// <summary>
        /// Only the latest past version and anything newer counts. For example, with now at day 30
        /// and item versions published on days 10 and 20, one on day 40 and one draft, the latest
        /// past publish is day 20. Days 20 and 40 and the draft are kept, while day 10 is dropped
        /// as superseded.
        /// </summary>
        private void UpdateGeneralState(int contentKey, IQueryable<ContentItem> queryForPageAndWidgets)
        {
            var variantKey = this.ContentItemRepository.GetTable().Where(o => o.ContentKey == contentKey).Select(o => o.VariantKey.Value).First();
            // A group with more than one content key has variants. Shared fields are then left out
            // here, because UpdateRootVariantStates reports them on the variant-level rows.
            var hasVariants = this.GetContentKeysForVariant(variantKey).Count > 1;

            IQueryable<DateTimeOffset?> mostRecentPublishInThePastContentItemQuery = this.ContentItemRepository.GetTable().Where(o => o.PageContentKey == contentKey && o.PublishOn != null && o.PublishOn <= DateTimeProvider.Current.Now).OrderByDescending(o => o.PublishOn).Select(o => o.PublishOn);

            // If nothing was published in the past, the subquery yields null and the >= test is
            // false, so only drafts and future versions remain.
            var contentItems = this.ContentItemRepository.GetTable().Where(o => o.PageContentKey == contentKey && (o.PublishOn == null || o.PublishOn > DateTimeProvider.Current.Now || o.PublishOn >= mostRecentPublishInThePastContentItemQuery.FirstOrDefault())).ToList();

            // Only the page's own item decides retraction; retracted widgets do not.
            this.isRetracted = contentItems.Any(o => o.ContentKey == contentKey && o.IsRetracted);

            // Fields use their own latest-past cutoff, worked out independently of the items'
            // cutoff.
            var mostRecentPublishInThePast = this.ContentItemFieldRepository.GetTable().Where(o => queryForPageAndWidgets.Any(p => p.ContentKey == o.ContentKey) && o.PublishOn != null && o.PublishOn <= DateTimeProvider.Current.Now).OrderByDescending(o => o.PublishOn).Select(o => o.PublishOn).FirstOrDefault();

            IQueryable<ContentItemField> contentItemFieldsQuery = this.ContentItemFieldRepository.GetTable().Where(o => o.FieldType == FieldType.General.ToString() && queryForPageAndWidgets.Any(p => p.ContentKey == o.ContentKey) && (o.PublishOn == null || o.PublishOn > DateTimeProvider.Current.Now || o.PublishOn >= mostRecentPublishInThePast));
            if (hasVariants)
            {
                contentItemFieldsQuery = contentItemFieldsQuery.Where(o => !o.IsSharedField);
            }

            var contentItemFields = contentItemFieldsQuery.ToList();

            // FindOrCreateGeneralState fills basic fields only on creation, so UpdateBasicFields
            // is called again to refresh a row that already existed.
            var pageState = this.FindOrCreateGeneralState(contentKey);
            this.UpdateBasicFields(pageState);
            // Items take priority over fields through ??, and each list yields its first match in
            // load order; no sorting is applied to these three dates.
            pageState.FuturePublishOn = contentItems.Where(o => o.PublishOn > DateTimeProvider.Current.Now && !o.IsRollback).Select(o => o.PublishOn).FirstOrDefault() ?? contentItemFields.Where(o => o.PublishOn > DateTimeProvider.Current.Now && !o.IsRollback).Select(o => o.PublishOn).FirstOrDefault();
            pageState.PublishOn = contentItems.Where(o => o.PublishOn <= DateTimeProvider.Current.Now).Select(o => o.PublishOn).FirstOrDefault() ?? contentItemFields.Where(o => o.PublishOn <= DateTimeProvider.Current.Now).Select(o => o.PublishOn).FirstOrDefault();
            pageState.RollbackOn = contentItems.Where(o => o.PublishOn > DateTimeProvider.Current.Now && o.IsRollback).Select(o => o.PublishOn).FirstOrDefault() ?? contentItemFields.Where(o => o.PublishOn > DateTimeProvider.Current.Now && o.IsRollback).Select(o => o.PublishOn).FirstOrDefault();
            // Any draft among the items or fields marks the page unpublished. A draft that also
            // has SubmittedForApprovalOn set marks it as waiting for approval.
            pageState.IsUnpublished = contentItems.Any(o => o.PublishOn == null) || contentItemFields.Any(o => o.PublishOn == null);
            pageState.IsWaitingForApproval = contentItems.Any(o => o.PublishOn == null && o.SubmittedForApprovalOn != null) || contentItemFields.Any(o => o.PublishOn == null && o.SubmittedForApprovalOn != null);

            // Each linked page keeps its own name, path and experiment data from
            // UpdateBasicFields, but takes the source page's publish status.
            foreach (var linkedContentKey in linkedContentKeys)
            {
                var linkedPageState = this.FindOrCreateGeneralState(linkedContentKey);
                this.UpdateBasicFields(linkedPageState);
                linkedPageState.FuturePublishOn = pageState.FuturePublishOn;
                linkedPageState.PublishOn = pageState.PublishOn;
                linkedPageState.RollbackOn = pageState.RollbackOn;
                linkedPageState.IsUnpublished = pageState.IsUnpublished;
                linkedPageState.IsWaitingForApproval = pageState.IsWaitingForApproval;
            }
        }

        private ContentPageState FindOrCreateGeneralState(int contentKey)
        {
            var contentPageState = this.ContentPageStateRepository.GetTable().FirstOrDefault(o => o.ContentKey == contentKey && o.LanguageId == null && o.PersonaId == null && o.DeviceType == null);
            if (contentPageState == null)
            {
                contentPageState = new ContentPageState
                                       {
                                           ContentKey = contentKey
                                       };
                this.UpdateBasicFields(contentPageState);

                this.ContentPageStateRepository.Insert(contentPageState);
            }

            return contentPageState;
        }

        /// <summary>
        /// Unlike the general pass, every contextual field of the page and its widgets is loaded
        /// here with no latest-past cutoff. Rows are then grouped per language/persona/device
        /// context.
        /// </summary>
        private void UpdateContextualStates(int contentKey, IQueryable<ContentItem> queryForPageAndWidgets)
        {
            var variantKey = this.ContentItemRepository.GetTable().Where(o => o.ContentKey == contentKey).Select(o => o.VariantKey.Value).First();
            var hasVariants = this.GetContentKeysForVariant(variantKey).Count > 1;

            var contentItemFields = this.ContentItemFieldRepository.GetTable().Where(o => o.FieldType == FieldType.Contextual.ToString() && queryForPageAndWidgets.Any(p => p.ContentKey == o.ContentKey)).ToList();

            foreach (var context in this.GetDistinctContexts(queryForPageAndWidgets))
            {
                IEnumerable<ContentItemField> contextFields = contentItemFields.Where(o => o.LanguageId == context.LanguageId && o.DeviceType.EqualsIgnoreCase(context.DeviceType) && o.PersonaId == context.PersonaId);
                if (hasVariants)
                {
                    contextFields = contextFields.Where(o => !o.IsSharedField);
                }

                var contextualContentItemFields = contextFields.ToList();
                // A context is skipped when no fields are left, or when its newest field is
                // retracted. Drafts sort as newest through MaxValue, so a retracted draft
                // alongside a field published on day 5 skips the context, and because its old row
                // was deleted it now has none.
                if (!contextualContentItemFields.Any() || contextualContentItemFields.OrderByDescending(o => o.PublishOn ?? DateTimeOffset.MaxValue).First().IsRetracted)
                {
                    continue;
                }

                var pageState = this.FindOrCreateContextState(contentKey, context);
                this.UpdateBasicFields(pageState);
                pageState.FuturePublishOn = contextualContentItemFields.Where(o => o.PublishOn > DateTimeProvider.Current.Now && !o.IsRollback).Select(o => o.PublishOn).FirstOrDefault();
                // PublishOn is the latest past publish because of the descending sort. The future
                // and rollback dates take the first match in load order.
                pageState.PublishOn = contextualContentItemFields.Where(o => o.PublishOn <= DateTimeProvider.Current.Now).Select(o => o.PublishOn).OrderByDescending(o => o).FirstOrDefault();
                pageState.RollbackOn = contextualContentItemFields.Where(o => o.PublishOn > DateTimeProvider.Current.Now && o.IsRollback).Select(o => o.PublishOn).FirstOrDefault();
                pageState.IsUnpublished = contextualContentItemFields.Any(o => o.PublishOn == null);
                pageState.IsWaitingForApproval = contextualContentItemFields.Any(o => o.PublishOn == null && o.SubmittedForApprovalOn != null);

                foreach (var linkedContentKey in this.linkedContentKeys)
                {
                    var linkedPageState = this.FindOrCreateContextState(linkedContentKey, context);
                    this.UpdateBasicFields(linkedPageState);
                    linkedPageState.FuturePublishOn = pageState.FuturePublishOn;
                    linkedPageState.PublishOn = pageState.PublishOn;
                    linkedPageState.RollbackOn = pageState.RollbackOn;
                    linkedPageState.IsUnpublished = pageState.IsUnpublished;
                    linkedPageState.IsWaitingForApproval = pageState.IsWaitingForApproval;
                }
            }
        }

        /// <summary>
        /// Contexts are projected from the same contextual fields. Duplicates are removed after the
        /// rows are loaded into memory.
        /// </summary>
        private IEnumerable<ContentContextModel> GetDistinctContexts(IQueryable<ContentItem> queryForPageAndWidgets)
        {
            return this.ContentItemFieldRepository.GetTable().Where(o => o.FieldType == FieldType.Contextual.ToString() && queryForPageAndWidgets.Any(p => p.ContentKey == o.ContentKey)).Select(o => new ContentContextModel { DeviceType = o.DeviceType, LanguageId = o.LanguageId.Value, PersonaId = o.PersonaId.Value }).ToList().Distinct();
        }

        /// <summary>
        /// Each comma-separated path entry is a variant key. It becomes "key-contentKey" when the
        /// group has exactly one content key, and "key-" otherwise. For example, path "3,7" with
        /// variant 3 holding {30} and variant 7 holding {70,71}, plus contentKey 71, gives
        /// "3-30,7-," and then "3-30,7-,7-71". The path must be non-empty and all integers, or
        /// int.Parse throws.
        /// </summary>
        private string ConvertPathToNodePath(string contentItemPath, int? contentKey)
        {
            string result = string.Empty;
            foreach (int itemKey in contentItemPath.Split(',').Select(int.Parse))
            {
                var variationKeys = this.GetContentKeysForVariant(itemKey);
                if (variationKeys.Count() == 1)
                {
                    result += itemKey + "-" + variationKeys.First() + ",";
                }
                else
                {
                    result += itemKey + "-,";
                }
            }

            // The appended node is added only when the last entry is ambiguous and a content key
            // is given. With a null key, "3-30,7-," is just trimmed to "3-30,7-".
            if (result.EndsWith("-,") && contentKey.HasValue)
            {
                result += contentItemPath.Split(',').Last() + "-" + contentKey;
            }

            return result.TrimEnd(',');
        }

        /// <summary>
        /// Rebuilds the variant-level rows for one group. Root rows are made only when the group
        /// has more than one content key. Paths and variant flags are then rewritten for the group
        /// and for every linked group.
        /// </summary>
        public void UpdateVariant(int variantKey)
        {
            var contentKeys = this.GetContentKeysForVariant(variantKey);

            // Linked groups are found through items linking to any content key in this group, not
            // through the variant key itself.
            this.linkedVariantKeys = this.ContentItemRepository.GetTable().Where(o => o.LinkedToContentKey.HasValue && !o.IsRetracted && contentKeys.Contains(o.LinkedToContentKey.Value)).Select(o => o.VariantKey.Value).Distinct().ToList();
            this.DeleteExistingVariantStates(variantKey);

            var hasVariants = this.GetContentKeysForVariant(variantKey).Count > 1;

            if (hasVariants)
            {
                this.UpdateRootVariantStates(variantKey);
            }

            // Group size decides whether a node renders as "key-contentKey" or "key-", so every
            // row whose path includes this variant node is rewritten, including rows of pages
            // below it.
            this.SetVariantPath(variantKey);
            this.SetDefaultVariant(variantKey, hasVariants);

            foreach (var linkedVariantKey in this.linkedVariantKeys)
            {
                this.SetVariantPath(linkedVariantKey);
                this.SetDefaultVariant(linkedVariantKey, hasVariants);
            }

            this.UnitOfWork.Save();
        }

        /// <summary>
        /// Matching "5-" at the start or ",5-" inside the path avoids matching "15-". Each matching
        /// row's path is rebuilt from the newest item of that row's own variant, with drafts
        /// counted as newest. Variant rows pass a null ContentKey, so their last node stays "key-".
        /// </summary>
        private void SetVariantPath(int variantKey)
        {
            var pathSequence = variantKey + "-";
            foreach (var contentPageState in this.ContentPageStateRepository.GetTable().Where(o => o.Path.StartsWith(pathSequence) || o.Path.Contains("," + pathSequence)))
            {
                var contentItem = this.ContentItemRepository.GetTable().Where(o => o.VariantKey == contentPageState.VariantKey).OrderByDescending(o => o.PublishOn ?? DateTimeOffset.MaxValue).First();
                contentPageState.Path = this.ConvertPathToNodePath(contentItem.Path, contentPageState.ContentKey);
            }
        }

        /// <summary>
        /// When no item in the group is marked default, FirstOrDefault gives 0 and no row is
        /// flagged. Variant-level rows have a null ContentKey and are never flagged. Linked groups
        /// receive the source group's hasVariants value.
        /// </summary>
        private void SetDefaultVariant(int variantKey, bool hasVariants)
        {
            var defaultContentKey = this.ContentItemRepository.GetTable().Where(o => o.VariantKey == variantKey && o.IsDefaultVariant).Select(o => o.ContentKey).FirstOrDefault();

            foreach (var contentPageState in this.ContentPageStateRepository.GetTable().Where(o => o.VariantKey == variantKey))
            {
                contentPageState.IsVariant = hasVariants;
                contentPageState.IsDefaultVariant = hasVariants && contentPageState.ContentKey == defaultContentKey;
            }
        }

        /// <summary>
        /// Only rows with a null ContentKey are removed, so the content rows built by Update
        /// survive. The save commits the deletes before new rows are looked up.
        /// </summary>
        private void DeleteExistingVariantStates(int variantKey)
        {
            bool needsSave = false;

            foreach (var state in ContentPageStateRepository.GetTable().Where(o => (o.VariantKey == variantKey || o.LinkedToContentKey == variantKey || linkedVariantKeys.Contains(o.VariantKey)) && o.ContentKey == null).ToList())
            {
                needsSave = true;

                ContentPageStateRepository.Delete(state);
            }

            if (needsSave)
            {
                UnitOfWork.Save();
            }
        }

        /// <summary>
        /// Shared fields are read only from the first content key in the group. The general root
        /// row is always created new rather than found, which relies on DeleteExistingVariantStates
        /// having removed the old one. Linked groups get copies marked with LinkedToContentKey set
        /// to the source variant key and IsDeletable set to true.
        /// </summary>
        private void UpdateRootVariantStates(int variantKey)
        {
            var contentPageState = new ContentPageState
            {
                VariantKey = variantKey
            };

            UpdateVariantBasicFields(contentPageState);

            // This is reached only when the group has more than one key, so First has an element.
            var someContentKey = GetContentKeysForVariant(variantKey).First();

            var mostRecentPublishInThePast = this.ContentItemFieldRepository.GetTable().Where(o => o.ContentKey == someContentKey && o.IsSharedField && o.FieldType == FieldType.General.ToString()).Where(o => o.PublishOn != null && o.PublishOn <= DateTimeProvider.Current.Now).OrderByDescending(o => o.PublishOn).Select(o => o.PublishOn).FirstOrDefault();

            // The same latest-past cutoff as the general page pass is applied, limited to shared
            // general fields.
            var contentItemFields = this.ContentItemFieldRepository.GetTable().Where(o => o.IsSharedField && o.ContentKey == someContentKey && o.FieldType == FieldType.General.ToString() && (o.PublishOn == null || o.PublishOn > DateTimeProvider.Current.Now || o.PublishOn >= mostRecentPublishInThePast)).ToList();

            contentPageState.FuturePublishOn = contentItemFields.Where(o => o.PublishOn > DateTimeProvider.Current.Now && !o.IsRollback).Select(o => o.PublishOn).FirstOrDefault();
            contentPageState.PublishOn = contentItemFields.Where(o => o.PublishOn <= DateTimeProvider.Current.Now).Select(o => o.PublishOn).FirstOrDefault();
            contentPageState.RollbackOn = contentItemFields.Where(o => o.PublishOn >= DateTimeProvider.Current.Now && o.IsRollback).Select(o => o.PublishOn).FirstOrDefault();
            contentPageState.IsUnpublished = contentItemFields.Any(o => o.PublishOn == null);
            contentPageState.IsWaitingForApproval = contentItemFields.Any(o => o.PublishOn == null && o.SubmittedForApprovalOn != null);

            var variantContentItemFields = this.ContentItemFieldRepository.GetTable().Where(o => o.ContentKey == someContentKey && o.IsSharedField && o.FieldType == FieldType.Contextual.ToString()).ToList();

            // Contexts come only from shared contextual fields. The skip rule for empty or
            // newest-retracted contexts matches UpdateContextualStates.
            foreach (var context in variantContentItemFields.Select(o => new ContentContextModel { DeviceType = o.DeviceType, LanguageId = o.LanguageId.Value, PersonaId = o.PersonaId.Value }).ToList().Distinct())
            {
                var contextualContentItemFields = variantContentItemFields.Where(o => o.LanguageId == context.LanguageId && o.DeviceType.EqualsIgnoreCase(context.DeviceType) && o.PersonaId == context.PersonaId).ToList();
                if (!contextualContentItemFields.Any() || contextualContentItemFields.OrderByDescending(o => o.PublishOn ?? DateTimeOffset.MaxValue).First().IsRetracted)
                {
                    continue;
                }

                var pageState = this.FindOrCreateVariantContextState(variantKey, context);
                this.UpdateVariantBasicFields(pageState);
                pageState.FuturePublishOn = contextualContentItemFields.Where(o => o.PublishOn > DateTimeProvider.Current.Now && !o.IsRollback).Select(o => o.PublishOn).FirstOrDefault();
                pageState.PublishOn = contextualContentItemFields.Where(o => o.PublishOn <= DateTimeProvider.Current.Now).Select(o => o.PublishOn).OrderByDescending(o => o).FirstOrDefault();
                pageState.RollbackOn = contextualContentItemFields.Where(o => o.PublishOn > DateTimeProvider.Current.Now && o.IsRollback).Select(o => o.PublishOn).FirstOrDefault();
                pageState.IsUnpublished = contextualContentItemFields.Any(o => o.PublishOn == null);
                pageState.IsWaitingForApproval = contextualContentItemFields.Any(o => o.PublishOn == null && o.SubmittedForApprovalOn != null);

                foreach (var linkedVariantKey in linkedVariantKeys)
                {
                    var linkedPageState = this.FindOrCreateVariantContextState(linkedVariantKey, context);
                    this.UpdateVariantBasicFields(linkedPageState);
                    linkedPageState.FuturePublishOn = pageState.FuturePublishOn;
                    linkedPageState.PublishOn = pageState.PublishOn;
                    linkedPageState.RollbackOn = pageState.RollbackOn;
                    linkedPageState.IsUnpublished = pageState.IsUnpublished;
                    linkedPageState.IsWaitingForApproval = pageState.IsWaitingForApproval;
                    linkedPageState.LinkedToContentKey = pageState.VariantKey;
                    linkedPageState.IsDeletable = true;
                    ContentPageStateRepository.Insert(linkedPageState);
                }
            }

            ContentPageStateRepository.Insert(contentPageState);

            // Each linked group gets its own root row, which copies the source row's status but
            // takes its name, path and website from its own newest item.
            foreach (var linkedVariantKey in this.linkedVariantKeys)
            {
                var linkedPageState = new ContentPageState
                {
                    VariantKey = linkedVariantKey
                };

                this.UpdateVariantBasicFields(linkedPageState);
                linkedPageState.FuturePublishOn = contentPageState.FuturePublishOn;
                linkedPageState.PublishOn = contentPageState.PublishOn;
                linkedPageState.RollbackOn = contentPageState.RollbackOn;
                linkedPageState.IsUnpublished = contentPageState.IsUnpublished;
                linkedPageState.IsWaitingForApproval = contentPageState.IsWaitingForApproval;
                linkedPageState.LinkedToContentKey = contentPageState.VariantKey;
                linkedPageState.IsDeletable = true;
                ContentPageStateRepository.Insert(linkedPageState);
            }
        }

        /// <summary>
        /// The result is a List so callers can use Count and enumerate it again without querying
        /// the repository again.
        /// </summary>
        private List<int> GetContentKeysForVariant(int variantKey)
        {
            return this.ContentItemRepository.GetContentKeysForVariant(variantKey).ToList();
        }

        /// <summary>
        /// A contextual content row is identified by its content key plus the exact language,
        /// persona and device. A new row has its basic fields filled before it is inserted.
        /// </summary>
        private ContentPageState FindOrCreateContextState(int contentKey, ContentContextModel context)
        {
            var contentPageState = this.ContentPageStateRepository.GetTable().FirstOrDefault(o => o.ContentKey == contentKey && o.LanguageId == context.LanguageId && o.PersonaId == context.PersonaId && o.DeviceType == context.DeviceType);
            if (contentPageState == null)
            {
                contentPageState = new ContentPageState
                                       {
                                           ContentKey = contentKey, LanguageId = context.LanguageId, PersonaId = context.PersonaId, DeviceType = context.DeviceType
                                       };
                this.UpdateBasicFields(contentPageState);

                this.ContentPageStateRepository.Insert(contentPageState);
            }

            return contentPageState;
        }

        /// <summary>
        /// Variant-level rows are told apart from content rows by a null ContentKey.
        /// </summary>
        private ContentPageState FindOrCreateVariantContextState(int variantKey, ContentContextModel context)
        {
            var contentPageState = this.ContentPageStateRepository.GetTable().FirstOrDefault(o => o.VariantKey == variantKey && o.ContentKey == null && o.LanguageId == context.LanguageId && o.PersonaId == context.PersonaId && o.DeviceType == context.DeviceType);
            if (contentPageState == null)
            {
                contentPageState = new ContentPageState
                                       {
                                           VariantKey = variantKey, LanguageId = context.LanguageId, PersonaId = context.PersonaId, DeviceType = context.DeviceType
                                       };

                this.UpdateVariantBasicFields(contentPageState);

                this.ContentPageStateRepository.Insert(contentPageState);
            }

            return contentPageState;
        }

        /// <summary>
        /// Identity data comes from the newest item for the key, with drafts counted as newest
        /// through MaxValue. The item is cached per request, so a later change to it in the same
        /// request is not seen.
        /// </summary>
        private void UpdateBasicFields(ContentPageState contentPageState)
        {
            var contentItem = this.PerRequestCacheManager.Get("PageStateService:UpdateBasicFields_" + contentPageState.ContentKey, () => this.ContentItemRepository.GetTable().Where(o => o.ContentKey == contentPageState.ContentKey).OrderByDescending(o => o.PublishOn ?? DateTimeOffset.MaxValue).First());
            // An item with no website gets Guid.Empty.
            contentPageState.WebsiteId = contentItem.WebsiteId ?? Guid.Empty;
            contentPageState.Name = contentItem.Name;
            contentPageState.VariantName = contentItem.VariantName;
            contentPageState.VariantKey = contentItem.VariantKey.Value;
            contentPageState.Path = this.ConvertPathToNodePath(contentItem.Path, contentItem.ContentKey);
            contentPageState.SortOrder = contentItem.SortOrder;
            contentPageState.LinkedToContentKey = contentItem.LinkedToContentKey;
            contentPageState.IsRetracted = this.isRetracted;
            // A row is deletable unless its mapped model is ICreatableContent.
            contentPageState.IsDeletable = !(this.ContentItemMapper.Map(contentItem) is ICreatableContent);

            // Whether the group has variants is cached per variant key for the rest of the
            // request.
            var hasVariants = this.PerRequestCacheManager.Get("PageStateService_HasVariantsFor_" + contentItem.VariantKey, () => this.GetContentKeysForVariant(contentItem.VariantKey.Value).Count > 1);
            contentPageState.IsDefaultVariant = contentItem.IsDefaultVariant && hasVariants;
            contentPageState.IsVariant = hasVariants;

            var experiment = this.PerRequestCacheManager.Get("PageStateService:UpdateBasicFields_Experiments_" + contentPageState.ContentKey, () => this.ExperimentRepository.GetOpenExperimentByContentKey(contentPageState.ContentKey.Value));
            contentPageState.ExperimentId = experiment?.Id;
            // IsExperiment marks the experiment's original page, and IsExperimentVariant marks any
            // other page in it. With no open experiment both are false and the status is an empty
            // string.
            contentPageState.IsExperiment = experiment != null && experiment.OriginalContentKey == contentPageState.ContentKey;
            contentPageState.IsExperimentVariant = experiment != null && experiment.OriginalContentKey != contentPageState.ContentKey;
            contentPageState.ExperimentStatus = experiment?.Status ?? string.Empty;
        }

        /// <summary>
        /// Variant-level rows pass a null content key to ConvertPathToNodePath, so the last node
        /// stays "key-" when the group is ambiguous. Retraction is read from the item itself rather
        /// than from isRetracted, the row is never deletable, and no experiment or variant-name
        /// data is set.
        /// </summary>
        private void UpdateVariantBasicFields(ContentPageState contentPageState)
        {
            var contentItem = this.PerRequestCacheManager.Get("PageStateService:UpdateVariantBasicFields_" + contentPageState.VariantKey, () => this.ContentItemRepository.GetTable().Where(o => o.VariantKey == contentPageState.VariantKey).OrderByDescending(o => o.PublishOn ?? DateTimeOffset.MaxValue).First());
            contentPageState.WebsiteId = contentItem.WebsiteId ?? Guid.Empty;
            contentPageState.Name = contentItem.Name;
            contentPageState.Path = this.ConvertPathToNodePath(contentItem.Path, null);
            contentPageState.SortOrder = contentItem.SortOrder;
            contentPageState.LinkedToContentKey = contentItem.LinkedToContentKey;
            contentPageState.IsRetracted = contentItem.IsRetracted;
            contentPageState.IsDeletable = false;
        }
    }
}
