/*
 * Copies a page's content item into a new page with fresh content keys, optionally along with the
 * content items placed on it and the fields of all of them. The three public entry points feed one
 * private routine, which branches on whether the copy is a variant, an experiment copy or a plain
 * copy. It copies the items first and records an old-to-new key map. It then remaps parent keys
 * through that map, groups the source fields by item and field name, and inserts one chosen
 * version per group or per context. Last, it inserts the page item, syncs linked variants unless
 * an experiment is given, saves the unit of work, and only then updates page state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Content.Services.Interfaces;

namespace Jalnotec.WebFramework.Content.Services
{
    /// <summary>
    /// ContentItemRepository and UnitOfWork used below are not declared here; BaseContentService,
    /// built from the unit-of-work factory, supplies them.
    /// </summary>
    public class PageCopyService : BaseContentService, IPageCopyService, IDependency
    {
        protected readonly ICopyService CopyService;
        protected readonly IContentKeyProvider ContentKeyProvider;
        protected readonly WebFramework.Content.Services.Interfaces.IAdminService AdminService;
        protected readonly WebFramework.Content.Interfaces.IContentContextProvider ContentContextProvider;
        protected readonly WebFramework.Content.Services.Interfaces.ILinkService LinkService;
        protected readonly WebFramework.Content.Services.Interfaces.IPageStateService PageStateService;
        protected readonly WebFramework.Content.Services.Interfaces.IUrlService UrlService;

        public PageCopyService(
            IUnitOfWorkFactory unitOfWorkFactory,
            ICopyService copyService,
            IContentKeyProvider contentKeyProvider,
            WebFramework.Content.Services.Interfaces.IAdminService adminService,
            WebFramework.Content.Interfaces.IContentContextProvider contentContextProvider,
            WebFramework.Content.Services.Interfaces.ILinkService linkService,
            WebFramework.Content.Services.Interfaces.IPageStateService pageStateService,
            WebFramework.Content.Services.Interfaces.IUrlService urlService)
            : base(unitOfWorkFactory)
        {
            this.CopyService = copyService;
            this.ContentKeyProvider = contentKeyProvider;
            this.AdminService = adminService;
            this.ContentContextProvider = contentContextProvider;
            this.LinkService = linkService;
            this.PageStateService = pageStateService;
            this.UrlService = urlService;
        }

        /// <summary>
        /// A variant copy joins the source's variant group, and its fields keep their PublishOn
        /// values.
        /// </summary>
        public int CopyVariantPage(int contentKey, string variantName, bool copyContent) =>
            this.CopyPage(contentKey, variantName, copyContent, true);

        public int CopyPage(int contentKey, string name, bool copyContent) =>
            this.CopyPage(contentKey, name, copyContent, false);

        /// <summary>
        /// An experiment copy always includes the page's content items and is detached from its
        /// parent.
        /// </summary>
        public int CopyPageForExperiment(int contentKey, string name, Guid experimentId) =>
            this.CopyPage(contentKey, name, true, false, experimentId);

        private int CopyPage(int contentKey, string name, bool copyContent, bool isVariantCopy, Guid? experimentId = null)
        {
            // The latest version of the item for this key is the one copied; a missing item raises
            // ArgumentException.
            var contentItem = this.ContentItemRepository.GetLatestContentItemByKey(contentKey);
            if (contentItem == null)
            {
                throw new ArgumentException("There was no ContentItem found for the ContentKey " + contentKey);
            }

            // copy ContentItem, do not copy any guids
            var newContentItem = this.CopyService.CopyBasic(contentItem);
            newContentItem.ContentKey = this.ContentKeyProvider.GetNextContentKey();
            // The new item is itself the page, so its page key points at its own new content key.
            newContentItem.PageContentKey = newContentItem.ContentKey;
            newContentItem.RuleManagerId = null;
            newContentItem.RuleManager = null;
            newContentItem.ExperimentId = experimentId;

            if (isVariantCopy)
            {
                // The next sort order within the variant group is the highest existing one plus
                // one, so sort orders 0, 1 and 3 give 4.
                newContentItem.SortOrder =
                    this.ContentItemRepository.GetTable().Where(o => o.VariantKey == contentItem.VariantKey).
                        Select(o => o.SortOrder).Max() + 1;
                newContentItem.VariantKey = contentItem.VariantKey;
                newContentItem.VariantName = name;
                newContentItem.IsDefaultVariant = false;
            }
            else if (experimentId != null)
            {
                newContentItem.SortOrder = 0;
                newContentItem.VariantKey = this.ContentKeyProvider.GetNextContentKey();
                // With no parent, UpdatePathAndDepth below places the experiment copy at the top
                // level.
                newContentItem.ParentKey = null;
                newContentItem.Name = name;
                newContentItem.IsDefaultVariant = false;
            }
            else
            {
                // A plain copy needs the source to have a ParentKey, because the cast throws when
                // it is null.
                newContentItem.SortOrder = this.AdminService.GetNextSortOrder((int)newContentItem.ParentKey, string.Empty);
                newContentItem.VariantKey = this.ContentKeyProvider.GetNextContentKey();
                newContentItem.Name = name;
            }

            // This runs after ParentKey is settled, since path and depth depend on the parent.
            this.AdminService.UpdatePathAndDepth(newContentItem);

            // Without copyContent the list holds only the source item, which the loop skips, so
            // only the page's own fields get copied.
            var contentItemsToCopy = copyContent
                ? this.FindCurrentContentItemsOnPage(contentKey)
                : new List<ContentItem> { contentItem };

            // The map is seeded with source key to new page key, so items whose parent is the page
            // get reparented to the copy.
            var contentKeyOldToNewMapping =
                new Dictionary<int, int> { { contentKey, newContentItem.ContentKey } };

            var copiedContentItems = new List<ContentItem>();
            foreach (var originalContentItem in contentItemsToCopy)
            {
                // Retracted items are left out of the map, so their fields are dropped later as
                // well.
                if (originalContentItem.ContentKey == contentKey /* don't recopy the original ContentItem */ ||
                    originalContentItem.IsRetracted /*Don't copy retracted content items*/)
                {
                    continue;
                }

                // copy ContentItem, do not copy any guids
                var contentItemCopy = this.CopyService.CopyBasic(originalContentItem);
                // Each copy gets a fresh key and points at the new page.
                contentItemCopy.ContentKey = this.ContentKeyProvider.GetNextContentKey();
                contentItemCopy.PageContentKey = newContentItem.ContentKey;
                contentItemCopy.CreatedById = this.ContentContextProvider.CurrentUserProfile?.Id;

                contentItemCopy.IsRetracted = experimentId.HasValue ? originalContentItem.IsRetracted : contentItemCopy.IsRetracted;
                // Dictionary.Add throws if the same content key appears twice in the list.
                contentKeyOldToNewMapping.Add(originalContentItem.ContentKey, contentItemCopy.ContentKey);
                this.ContentItemRepository.Insert(contentItemCopy);
                copiedContentItems.Add(contentItemCopy);
            }

            // Remapping waits until every copy exists, because a child can come before its parent
            // in the list. A parent outside the copied set keeps its original key.
            foreach (var contentItemCopy in copiedContentItems)
            {
                if (contentItemCopy.ParentKey == null)
                {
                    throw new InvalidOperationException("The ContentItem for " + contentItemCopy.ContentKey +
                                                        " had a null ParentKey, which shouldn't be possible");
                }

                // remap the ParentKey to the new ContentKey before saving
                contentItemCopy.ParentKey = contentKeyOldToNewMapping.TryGetValue(
                    (int)contentItemCopy.ParentKey, out var correctedParentKey) ? correctedParentKey : contentItemCopy.ParentKey;
            }

            var contentItemFieldRepository = this.UnitOfWork.GetTypedRepository<IContentItemFieldRepository>();
            // The field lookup uses every source key, retracted ones included; the map check in
            // copyFields filters those out.
            var contentKeys = contentItemsToCopy.Select(o => o.ContentKey).ToList();
            var allContentItemFields = contentItemFieldRepository.GetPagedContentItemFields(
                contentItemFieldRepository.GetTable(),
                contentKeys);

            // Each distinct device, language and persona combination found on contextual fields
            // becomes a context that contextual groups are copied for.
            var contentContexts = allContentItemFields
                .Where(o => o.FieldType == FieldType.Contextual.ToString() && o.LanguageId != null && o.PersonaId != null)
                .Select(o => new Content.Models.ContentContextModel { DeviceType = o.DeviceType, LanguageId = (Guid)o.LanguageId, PersonaId = (Guid)o.PersonaId })
                .Distinct()
                .ToList();

            // Each group holds every version of one field on one item, published or not.
            var contentItemFields = new Dictionary<KeyValuePair<int, string>, IList<ContentItemField>>();

            foreach (var contentItemField in allContentItemFields)
            {
                var contentItemFieldKey = new KeyValuePair<int, string>(contentItemField.ContentKey, contentItemField.FieldName);

                if (!contentItemFields.TryGetValue(contentItemFieldKey, out var fields))
                {
                    fields = new List<ContentItemField>();
                    contentItemFields.Add(contentItemFieldKey, fields);
                }

                fields.Add(contentItemField);
            }

            var copyFields = new Action<IList<ContentItemField>>((fields) =>
            {
                // use the unpublished field if there is one, otherwise the latest published, but only if it was copied
                var foundField = fields.FirstOrDefault(o => o.PublishOn == null && contentKeyOldToNewMapping.ContainsKey(o.ContentKey)) ??
                                 fields.Where(o => contentKeyOldToNewMapping.ContainsKey(o.ContentKey)).OrderByDescending(o => o.PublishOn).FirstOrDefault();

                // An empty group, or one whose item was not copied, inserts nothing.
                if (foundField == null)
                {
                    return;
                }

                // Shared fields are copied with CopyAll, and other fields with CopyBasic.
                var fieldCopy = foundField.IsSharedField ? this.CopyService.CopyAll(foundField) : this.CopyService.CopyBasic(foundField);
                // The map lookup always succeeds here, because foundField was chosen only from
                // mapped keys.
                fieldCopy.ContentKey = contentKeyOldToNewMapping[fieldCopy.ContentKey];
                fieldCopy.CreatedById = this.ContentContextProvider.CurrentUserProfile?.Id;

                if (!isVariantCopy)
                {
                    // Outside variant copies, the copied field becomes an unpublished draft.
                    fieldCopy.PublishOn = null;
                }

                if (fieldCopy.FieldName == "Url" && !isVariantCopy && experimentId == null)
                {
                    var urlValue = fieldCopy.StringValue;
                    var isInUse = true;
                    var index = 2;

                    // The numeric suffix starts at 2 and the bare URL is never tried, so "about"
                    // becomes "about2" if it is free, otherwise "about3", and so on within the
                    // current website.
                    while (isInUse)
                    {
                        urlValue = fieldCopy.StringValue + index;
                        isInUse = this.UrlService.IsUrlInUse(urlValue, this.ContentContextProvider.CurrentWebsite.Id);
                        index++;
                    }

                    fieldCopy.StringValue = urlValue;
                }

                contentItemFieldRepository.Insert(fieldCopy);
            });

            foreach (var contentItemField in contentItemFields)
            {
                var fields = contentItemField.Value;
                // A group's type is taken from its first entry; general fields are copied once per
                // group.
                if (fields.First().FieldType == FieldType.General.ToString())
                {
                    copyFields(fields);
                }
                else
                {
                    foreach (var context in contentContexts)
                    {
                        // Each context gets its own version pick, so a field with English and
                        // French versions yields one copy per language.
                        var found = fields.Where(o => o.LanguageId == context.LanguageId && o.DeviceType == context.DeviceType && o.PersonaId == context.PersonaId).ToList();
                        copyFields(found);
                    }
                }
            }

            // The page item is inserted only after its children and fields have been queued.
            this.ContentItemRepository.Insert(newContentItem);

            // Every branch above assigns VariantKey, so this guards the Value access and cast
            // below.
            if (newContentItem.VariantKey == null)
            {
                throw new InvalidOperationException("The ContentItem " + newContentItem.Id + " has a null VariantKey, this should never happen");
            }

            if (experimentId == null)
            {
                // Experiment copies skip linked-variant syncing.
                this.LinkService.SyncLinkedVariants((int)newContentItem.VariantKey, this.ContentContextProvider.CurrentUserProfile);
            }

            // The save comes before UpdateAll, so page state is computed from the persisted
            // copies.
            this.UnitOfWork.Save();

            this.PageStateService.UpdateAll(newContentItem.VariantKey.Value);

            // The caller gets the new page's content key, not its database Id.
            return newContentItem.ContentKey;
        }
    }
}
