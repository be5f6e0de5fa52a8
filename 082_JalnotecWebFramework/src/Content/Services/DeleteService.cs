/*
 * Deletes content items, their linked variants and, for pages, their child pages, while keeping a
 * history of published versions. Delete runs the work under the retry policy. RecursiveDelete
 * picks the current row for each key, checks the user's rights and template and variant rules,
 * then calls PerformDelete. PerformDelete hard-deletes draft and future rows and adds retracted
 * copies of published items and fields. All repositories share the base class UnitOfWork, so every
 * change is saved in one Save per recursion level, and page state is refreshed only after that
 * save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Content.Models;
using Jalnotec.WebFramework.Content.Services.Interfaces;

namespace Jalnotec.WebFramework.Content.Services
{
    public class DeleteService : BaseContentService, IDeleteService
    {
        protected readonly ICopyService CopyService;
        protected readonly IPageStateService PageStateService;
        protected readonly IContentContextProvider ContentContextProvider;
        protected readonly IContentItemFieldRepository ContentItemFieldRepository;
        protected readonly IContentItemMapper ContentItemMapper;
        /// <summary>
        /// Wraps each batch delete; it receives the UnitOfWork so the policy can work with the same
        /// unit that the repositories write through.
        /// </summary>
        protected readonly IRetryPolicy retryPolicy;

        public DeleteService(IUnitOfWorkFactory unitOfWorkFactory, ICopyService copyService, IPageStateService pageStateService, IContentContextProvider contentContextProvider, IContentItemMapper contentItemMapper, IRetryPolicy retryPolicy)
            : base(unitOfWorkFactory)
        {
            this.CopyService = copyService;
            this.PageStateService = pageStateService;
            this.ContentContextProvider = contentContextProvider;
            // Taken from the shared UnitOfWork instead of being injected, so field deletes and
            // inserts are saved together with the content item changes.
            this.ContentItemFieldRepository = this.UnitOfWork.GetTypedRepository<IContentItemFieldRepository>();
            this.ContentItemMapper = contentItemMapper;
            this.retryPolicy = retryPolicy;
        }

        public void Delete(int contentKey) => this.Delete(new[] { contentKey }, false);

        public void Delete(IEnumerable<int> contentKeys, bool isVariant = false)
        {
            LogHelper.For(this).Debug("Deleting ContentItems: " + string.Join(",", contentKeys));
            // The timestamp is read inside the action, so if the policy runs the action again,
            // that run stamps its copies with a new time.
            this.retryPolicy.Execute(() =>
            {
                var now = DateTimeProvider.Current.Now;
                foreach (var contentKey in contentKeys)
                {
                    this.RecursiveDelete(contentKey, now, isVariant);
                }
            }, this.UnitOfWork);
        }

        private void RecursiveDelete(int contentKey, DateTimeOffset now, bool isVariant = false)
        {
            LogHelper.For(this).Debug($"Deleting ContentItem: {contentKey}");
            // Loads every stored version (row) of the key; an unknown key fails here before any
            // change is made.
            var contentModels = this.ContentItemRepository.GetTable().Where(o => o.ContentKey == contentKey).ToList();

            if (!contentModels.Any())
            {
                throw new InvalidOperationException("There was no ContentItemModel found for the ContentKey of " + contentKey);
            }

            // Prefers the unpublished draft (PublishOn null); if there is none, it uses the latest
            // published version. For example, rows published at T1 and T2 with T1 < T2 and no
            // draft give the T2 row.
            var rootContentItem = contentModels.FirstOrDefault(o => !o.PublishOn.HasValue) ?? contentModels.OrderByDescending(o => o.PublishOn).FirstOrDefault();

            if (rootContentItem == null)
            {
                throw new InvalidOperationException("We found some ContentItems for the ContentKey of " + contentKey + " but could not find one to use");
            }

            // The rights checks stack up: a page needs admin, a widget needs editor, and a
            // template also needs admin, so a template widget needs both roles.
            if (rootContentItem.IsPage && !this.ContentContextProvider.IsUserContentAdmin)
            {
                throw new SecurityException("The user " + this.ContentContextProvider.CurrentUserProfile.UserName + " is not a content admin and may not delete a page.");
            }

            if (!rootContentItem.IsPage && !this.ContentContextProvider.IsUserContentEditor)
            {
                throw new SecurityException("The user " + this.ContentContextProvider.CurrentUserProfile.UserName + " is not a content editor and may not delete a widget.");
            }

            if (rootContentItem.IsTemplate && !this.ContentContextProvider.IsUserContentAdmin)
            {
                throw new SecurityException("The user " + this.ContentContextProvider.CurrentUserProfile.UserName + " is not a content admin and may not delete a template.");
            }

            // A template is refused while any row still names it as its TemplateContentKey.
            if (rootContentItem.IsTemplate && this.ContentItemRepository.GetTable().Any(o => o.TemplateContentKey == rootContentItem.ContentKey))
            {
                throw new InvalidOperationException("It is not possible to delete a Template if there are ContentItems referring to it with their TemplateContentKey");
            }

            // Only unlinked default variants are checked, and only if the mapper turns them into
            // ICreatableContent.
            if (rootContentItem.LinkedToContentKey == null && rootContentItem.IsDefaultVariant && this.ContentItemMapper.Map(rootContentItem) is ICreatableContent)
            {
                throw new InvalidOperationException("It is not possible to delete the only variant or the default variant of an auto created item.");
            }

            // Stays null for unlinked items, and also when the repository throws its "No
            // VariantKey found" ArgumentException; the page state refresh after the save depends
            // on this value.
            int? variantKeyToDelete = null;
            if (rootContentItem.LinkedToContentKey != null)
            {
                try
                {
                    variantKeyToDelete = this.ContentItemRepository.GetVariantKeyForContentKey(rootContentItem.LinkedToContentKey.Value);
                }
                catch (ArgumentException ex) when (ex.Message.ContainsCaseInsensitive("No VariantKey found for contentKey"))
                {
                }
            }

            // The root's subtree is deleted before any recursion, so the child page and variant
            // queries below still see rows with this key's links.
            this.PerformDelete(rootContentItem, now);

            // Child pages are followed only for a non-variant delete. The nested calls use the
            // default isVariant false, so grandchildren are followed too.
            if (rootContentItem.IsPage && !isVariant)
            {
                var contentItemSubQuery = this.ContentItemRepository.GetTable();

                // get the current version of all the child pages of this page that aren't retracted
                var pageContentItems = this.ContentItemRepository.GetTable().Where(o => o.IsPage && o.ParentKey == rootContentItem.VariantKey && !o.IsRetracted);
                // Keeps each child's current version: a draft, or a published row with no later
                // published row for the same ContentKey.
                foreach (var pageItem in pageContentItems.Where(o => (o.PublishOn == null) || !contentItemSubQuery.Any(p => o.ContentKey == p.ContentKey && p.PublishOn > o.PublishOn)).ToList())
                {
                    this.RecursiveDelete(pageItem.ContentKey, now);
                }
            }

            // get all the child contentItems and call recursive delete on them
            foreach (var childContentItem in this.ContentItemRepository.GetTable().Where(o => o.LinkedToContentKey == contentKey).ToList())
            {
                // Linked rows are variants of this key; the caller's isVariant flag is passed on
                // to them.
                this.RecursiveDelete(childContentItem.ContentKey, now, isVariant);
            }

            // Each recursion level saves, so the whole subtree is saved by the time the
            // PageStateService calls below run.
            this.UnitOfWork.Save();

            // Templates never refresh page state. An unlinked item refreshes its page, and its
            // variant too if it is a page. A linked page with a resolved variant key refreshes all
            // variants when several exist, or otherwise only the linked key. A linked item without
            // a variant key refreshes nothing.
            if (!rootContentItem.IsTemplate && (rootContentItem.LinkedToContentKey == null || variantKeyToDelete != null))
            {
                if (variantKeyToDelete == null)
                {
                    this.PageStateService.Update(rootContentItem.PageContentKey);
                    if (rootContentItem.IsPage)
                    {
                        this.PageStateService.UpdateVariant(rootContentItem.VariantKey.Value);
                    }
                }
                else
                {
                    if (rootContentItem.IsPage)
                    {
                        if (this.ContentItemRepository.HasMultipleVariants(variantKeyToDelete.Value))
                        {
                            this.PageStateService.UpdateAll(variantKeyToDelete.Value);
                        }
                        else
                        {
                            this.PageStateService.Update(rootContentItem.LinkedToContentKey.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the latest published version and passes onlyItemsOnPage true, so the page row
        /// itself is left out and only its contents are retracted.
        /// </summary>
        public void DeleteAllWidgetsOnPage(int contentKey)
        {
            var contentItem = this.ContentItemRepository.GetTable().Where(o => o.ContentKey == contentKey && o.PublishOn.HasValue).OrderByDescending(o => o.PublishOn).FirstOrDefault();

            if (contentItem == null)
            {
                throw new InvalidOperationException("There was no published ContentItem found for the ContentKey of " + contentKey);
            }

            this.PerformDelete(contentItem, DateTimeProvider.Current.Now, true);
        }

        /// <summary>
        /// Unlike RecursiveDelete, this does not check rights, does not save and does not touch
        /// page state; the caller owns the Save.
        /// </summary>
        public void PerformDelete(ContentItem rootContentItem, DateTimeOffset now, bool onlyItemsOnPage = false)
        {
            // Find all content that needs to be Deleted by starting with the rootContentItem and finding all that have it as a parent
            var contentItems = this.FindCurrentContentItems(rootContentItem);

            if (onlyItemsOnPage)
            {
                contentItems = contentItems.Where(o => o.ContentKey != rootContentItem.ContentKey).ToList();
            }

            // Keys are captured before any row is removed; the field deletes and retractions below
            // use them.
            var allContentKeys = contentItems.Select(o => o.ContentKey).ToArray();

            // An unlinked root hard-deletes drafts and rows scheduled after the current clock. A
            // linked root (a variant) instead flags every current row as retracted in place.
            if (rootContentItem.LinkedToContentKey == null)
            {
                foreach (var contentItem in contentItems.Where(o => o.PublishOn == null || o.PublishOn > DateTimeOffset.Now))
                {
                    this.ContentItemRepository.Delete(contentItem);
                }
            }
            else
            {
                foreach (var contentItem in contentItems)
                {
                    contentItem.IsRetracted = true;
                }
            }

            // Read again after the changes above instead of reusing the first list, then filtered
            // the same way.
            contentItems = this.FindCurrentContentItems(rootContentItem);

            if (onlyItemsOnPage)
            {
                contentItems = contentItems.Where(o => o.ContentKey != rootContentItem.ContentKey).ToList();
            }

            // Copy each content back and set IsRetracted to true which works as the delete
            foreach (var contentItem in contentItems.Where(o => o.PublishOn.HasValue))
            {
                var deleted = this.CopyService.CopyBasic(contentItem);
                deleted.IsRetracted = true;
                deleted.CreatedById = this.ContentContextProvider.CurrentUserProfile.Id;
                if (rootContentItem.IsPage && !onlyItemsOnPage)
                {
                    deleted.PublishOn = now;
                    deleted.ApprovedById = this.ContentContextProvider.CurrentUserProfile.Id;
                    deleted.ApprovedOn = now;
                }

                this.ContentItemRepository.Insert(deleted);
            }

            // Copy each contentItemField back and set IsRetracted to true which works as the delete
            var unpublishedFieldsQueryable = this.ContentItemFieldRepository.GetTable().Where(o => o.PublishOn == null);
            // Unpublished fields of every captured key are removed outright, with no retracted
            // copy.
            foreach (var field in this.ContentItemFieldRepository.GetPagedContentItemFields(unpublishedFieldsQueryable, allContentKeys))
            {
                this.ContentItemFieldRepository.Delete(field);
            }

            var publishedFieldsQueryable = this.ContentItemFieldRepository.GetTable().Where(o => o.PublishOn != null);
            var publishedFields = this.ContentItemFieldRepository.GetPagedContentItemFields(publishedFieldsQueryable, allContentKeys);
            // Each distinct device, language and persona combination from the published contextual
            // fields. The Value calls assume such fields always carry a language and a persona.
            var contextModels = publishedFields.Where(o => o.FieldType == nameof(FieldType.Contextual))
                .Select(o => new ContentContextModel { DeviceType = o.DeviceType, LanguageId = o.LanguageId.Value, PersonaId = o.PersonaId.Value })
                .Distinct().ToList();
            // The null entry stands for the general, non-contextual field in FindField.
            contextModels.Add(null);

            // Every published field name of every key is retracted once per context. For example,
            // a field with a general row and contextual rows in two contexts gets three retracted
            // copies; contexts where FindField finds nothing are skipped.
            foreach (var contextContentKey in allContentKeys)
            {
                var fieldNames = this.ContentItemFieldRepository.GetTable()
                    .Where(o => o.ContentKey == contextContentKey && o.PublishOn != null)
                    .Select(o => o.FieldName)
                    .Distinct().ToList();

                foreach (var fieldName in fieldNames)
                {
                    foreach (var context in contextModels)
                    {
                        var publishedField = this.FindField(publishedFields, contextContentKey, fieldName, context);

                        if (publishedField is null)
                        {
                            continue;
                        }

                        var deleted = this.CopyService.CopyBasic(publishedField);
                        deleted.CreatedById = this.ContentContextProvider.CurrentUserProfile.Id;
                        deleted.IsRetracted = true;
                        if (rootContentItem.IsPage && !onlyItemsOnPage)
                        {
                            deleted.PublishOn = now;
                            deleted.ApprovedById = this.ContentContextProvider.CurrentUserProfile.Id;
                            deleted.ApprovedOn = now;
                        }

                        this.ContentItemFieldRepository.Insert(deleted);
                    }
                }
            }
        }

        /// <summary>
        /// The null context matches General fields; any other context matches Contextual fields
        /// with the same language, persona and device. In each case, an unpublished row wins, then
        /// the latest published one. With the published-only list from PerformDelete, this means
        /// the latest published row.
        /// </summary>
        private ContentItemField FindField(IList<ContentItemField> fields, int contentKey, string fieldName, ContentContextModel context)
        {
            if (context == null)
            {
                var validField = fields.FirstOrDefault(o => o.ContentKey == contentKey && o.FieldName.EqualsIgnoreCase(fieldName) && o.FieldType == nameof(FieldType.General) && o.PublishOn == null);

                if (validField == null)
                {
                    validField = fields.Where(o => o.ContentKey == contentKey && o.FieldName.EqualsIgnoreCase(fieldName) && o.FieldType == nameof(FieldType.General)).OrderByDescending(o => o.PublishOn).FirstOrDefault();
                }

                return validField;
            }

            var result = fields.FirstOrDefault(o => o.ContentKey == contentKey && o.FieldName.EqualsIgnoreCase(fieldName)
                                                    && o.FieldType == nameof(FieldType.Contextual) && o.LanguageId == context.LanguageId
                                                    && o.PersonaId == context.PersonaId && o.DeviceType.EqualsIgnoreCase(context.DeviceType) && o.PublishOn == null);
            if (result == null)
            {
                result = fields.Where(o => o.ContentKey == contentKey && o.FieldName.EqualsIgnoreCase(fieldName) && o.FieldType == nameof(FieldType.Contextual) && o.LanguageId == context.LanguageId
                                           && o.PersonaId == context.PersonaId && o.DeviceType.EqualsIgnoreCase(context.DeviceType)).OrderByDescending(o => o.PublishOn).FirstOrDefault();
            }

            return result;
        }

        // Collects the contentItem and all of its descendants among the items currently on its page
        private IList<ContentItem> FindCurrentContentItems(ContentItem contentItem)
        {
            // A page's subtree is everything currently on it, so no parent walk is needed.
            if (contentItem.IsPage)
            {
                return this.FindCurrentContentItemsOnPage(contentItem.ContentKey);
            }

            // Get a list of all the items currently on the page
            var contentItems = new List<ContentItem> { contentItem };
            // The candidate pool for the walk. Items found are removed from it, so each one is
            // added at most once.
            var onThePage = this.FindCurrentContentItemsOnPage(contentItem.PageContentKey);

            // Goes through all the items on the page to find ones with the contentItem as a parent
            var itemsToProcess = new Stack<int>();
            // A depth-first walk over ParentKey links. For example, widget A with child B, which
            // has child D, yields A, B, D.
            itemsToProcess.Push(contentItem.ContentKey);

            while (itemsToProcess.Any())
            {
                var currentContentKey = itemsToProcess.Pop();

                // Iterating from the end lets RemoveAt drop the current item without shifting the
                // items still to be visited.
                for (var i = onThePage.Count - 1; i >= 0; i--)
                {
                    var item = onThePage[i];

                    if (item.ParentKey == null || item.ParentKey.Value != currentContentKey)
                    {
                        continue;
                    }

                    itemsToProcess.Push(item.ContentKey);
                    contentItems.Add(item);
                    onThePage.RemoveAt(i);
                }
            }

            return contentItems;
        }
    }
}
