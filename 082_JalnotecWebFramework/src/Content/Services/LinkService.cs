/*
 * Creates pages on one website that point through LinkedToContentKey at pages on another, keeps
 * them in step with their source, and can turn a linked page back into an independent copy.
 * LinkAllWebsiteContent seeds a site from another site's Home, Header and Footer variants through
 * AddLinkedChildContent, which walks child pages recursively and calls CreateLinkedContentItem for
 * each current source row. SyncLinkedVariants later adds or deletes linked rows on each target
 * site. CopyAndUnlink replaces linked rows with copies of the source page, its items, fields and
 * rule managers. The current row of a content key is chosen by PublishOn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Content.Services.Interfaces;

namespace Jalnotec.WebFramework.Content.Services
{
    using Jalnotec.WebFramework.Content.Interfaces;

    public class LinkService : BaseContentService, ILinkService, IDependency
    {
        protected readonly ICopyService CopyService;

        protected readonly IAdminService AdminService;

        protected readonly IDeleteService DeleteService;

        protected readonly IUrlService UrlService;

        protected readonly IPageStateService PageStateService;

        protected readonly IContentItemMapper ContentItemMapper;

        /// <summary>
        /// Supplies both the new content keys and the new variant keys in CreateLinkedContentItem,
        /// so both kinds of key come from one sequence.
        /// </summary>
        protected readonly IContentKeyProvider ContentKeyProvider;

        public LinkService(
            IUnitOfWorkFactory unitOfWorkFactory,
            IAdminService adminService,
            ICopyService copyService,
            IPageStateService pageStateService,
            IContentItemMapper contentItemMapper,
            IContentKeyProvider contentKeyProvider,
            IDeleteService deleteService,
            IUrlService urlService)
            : base(unitOfWorkFactory)
        {
            AdminService = adminService;
            CopyService = copyService;
            DeleteService = deleteService;
            UrlService = urlService;
            PageStateService = pageStateService;
            ContentItemMapper = contentItemMapper;
            ContentKeyProvider = contentKeyProvider;
        }

        public void LinkAllWebsiteContent(Guid fromWebsiteId, Guid toWebsiteId, AdminUserProfile userProfile)
        {
            // Reads the variant keys of the source site's Home, Header and Footer pages; each
            // .Value assumes the lookup found a key.
            var userHomeVariantKey = ContentItemRepository.GetVariantKeyByName("Home", fromWebsiteId, false).Value;
            var headerVariantKey = ContentItemRepository.GetVariantKeyByName("Header", fromWebsiteId, false).Value;
            var footerVariantKey = ContentItemRepository.GetVariantKeyByName("Footer", fromWebsiteId, false).Value;

            // Each variant is linked as a root (null parent) with child syncing on, so the whole
            // page tree under it is linked recursively.
            AddLinkedChildContent(toWebsiteId, userProfile, userHomeVariantKey, null, true);
            AddLinkedChildContent(toWebsiteId, userProfile, headerVariantKey, null, true);
            AddLinkedChildContent(toWebsiteId, userProfile, footerVariantKey, null, true);
            // Saved before the queries below, because they read the new linked rows back from the
            // table.
            UnitOfWork.Save();

            // For linked pages on the target site, the state to refresh belongs to the source
            // variant, which is reached by mapping LinkedToContentKey back to its variant key.
            var contentItemVariants = ContentItemRepository.GetTable().Where(o => o.WebsiteId == toWebsiteId && !o.IsTemplate && o.IsPage && o.LinkedToContentKey != null)
                .Select(o => new { VariantKey = o.VariantKey, LinkedToContentKey = o.LinkedToContentKey.Value })
                .Distinct().ToList();

            // Unlinked pages on the target site are refreshed under their own variant keys.
            var keys = ContentItemRepository.GetTable().Where(o => o.WebsiteId == toWebsiteId && !o.IsTemplate && o.IsPage && o.VariantKey.HasValue && o.LinkedToContentKey == null)
                .Select(o => o.VariantKey.Value)
                .Distinct()
                .ToList();

            keys.AddRange(contentItemVariants.Select(o => ContentItemRepository.GetVariantKeyForContentKey(o.LinkedToContentKey)));

            // Distinct keeps a variant from being refreshed twice when several linked rows point
            // into it.
            foreach (var key in keys.Distinct().ToList())
            {
                PageStateService.UpdateAll(key);
            }
        }

        public void SyncLinkedVariants(int variantKey, AdminUserProfile userProfile)
        {
            var variantContent = GetCurrentVariantContentItems(variantKey);

            // Holds only the current, unretracted source keys; these decide what must be added or
            // removed.
            var variantContentKeys = variantContent.Select(o => o.ContentKey).ToList();

            // Holds every key ever stored under the variant, retracted and superseded rows
            // included, so linked copies of source content that has since gone are still found.
            var allVariantContentKeys = ContentItemRepository.GetTable()
                .Where(o => o.VariantKey == variantKey)
                .Select(o => o.ContentKey)
                .Distinct()
                .ToList();

            // The rows are materialised before grouping, so the grouping runs in memory. Each
            // group holds every linked row, all versions included, on one target website.
            var grouping = ContentItemRepository.GetTable()
                .Where(o => o.LinkedToContentKey.HasValue && allVariantContentKeys.Contains(o.LinkedToContentKey.Value))
                .ToList()
                .GroupBy(o => o.WebsiteId);

            foreach (var linkedVariants in grouping)
            {
                // The first row gives the website, parent and variant key, so new linked rows join
                // the same linked variant on that site.
                var originalVariant = linkedVariants.First();
                var linkedVariantContentKeys = linkedVariants.Select(o => o.LinkedToContentKey.Value).ToList();

                // Example: the current source keys are 10 and 11, and the site has linked rows for
                // 10 and 12; a linked row is created for 11, and the copy of 12 is handled below.
                foreach (var missingContentKey in variantContentKeys.Except(linkedVariantContentKeys))
                {
                    CreateLinkedContentItem(variantContent.First(o => o.ContentKey == missingContentKey), originalVariant.WebsiteId.Value, userProfile, originalVariant.ParentKey, originalVariant.VariantKey, originalVariant.SyncLinkedToChildren);
                }

                // Linked copies whose source key is no longer current in the source are deleted,
                // unless already retracted, and the URL map is rebuilt so no URL points at a
                // removed page.
                var missingInOriginalVariant = linkedVariants.Where(o => !variantContentKeys.Contains(o.LinkedToContentKey.Value))
                    .GroupBy(o => o.ContentKey)
                    .Where(o => !o.OrderByDescending(p => p.PublishOn ?? DateTimeOffset.MaxValue).First().IsRetracted)
                    .Select(o => o.Key)
                    .ToList();
                if (missingInOriginalVariant.Any())
                {
                    LogHelper.For(this).Debug($"Deleting child ContentItems: {string.Join(",", missingInOriginalVariant)}");
                    DeleteService.Delete(missingInOriginalVariant, true);
                    UrlService.RefreshUrlKeyMap();
                }
            }
        }

        /// <summary>
        /// Links one source variant under parentVariantKey on websiteId, then, when
        /// syncLinkedToChildren is set, each of its child page variants beneath the new variant.
        /// The recursion depth follows the depth of the source tree.
        /// </summary>
        public void AddLinkedChildContent(Guid websiteId, AdminUserProfile userProfile, int originalVariantKey, int? parentVariantKey, bool syncLinkedToChildren)
        {
            var contentItemsToLink = GetCurrentVariantContentItems(originalVariantKey);
            int? newVariantKey = null;

            foreach (var item in contentItemsToLink)
            {
                // newVariantKey is null for the first item and afterwards is the variant created
                // for it.
                if (AdminService.IsNameInUse(newVariantKey, null, item.Name, websiteId))
                {
                    // Throwing stops the walk, but rows made earlier were already saved by
                    // CreateLinkedContentItem.
                    throw new InvalidOperationException($"Content with the name '{item.Name}' already exists on this site and new linked content is trying to use this name.");
                }

                var contentItem = CreateLinkedContentItem(item, websiteId, userProfile, parentVariantKey, newVariantKey, syncLinkedToChildren);

                // The first created row gets a fresh variant key; every later row of this source
                // variant reuses it, so the linked rows are grouped the way the source rows are.
                if (!newVariantKey.HasValue)
                {
                    newVariantKey = contentItem.VariantKey;
                }
            }

            if (syncLinkedToChildren)
            {
                var subQuery = ContentItemRepository.GetTable();

                // ParentKey holds the parent's variant key. A child row is skipped when a
                // later-dated row of its key exists; unlike GetCurrentVariantContentItems, an
                // undated row does not supersede it. Distinct removes duplicate variant keys.
                var parentVariantChildItems = ContentItemRepository.GetTable()
                    .Where(o => o.IsPage && !o.IsRetracted && o.ParentKey == originalVariantKey)
                    .Where(o => o.PublishOn == null || !subQuery.Any(p => p.ContentKey == o.ContentKey && p.PublishOn > o.PublishOn))
                    .Select(o => o.VariantKey.Value)
                    .Distinct()
                    .ToList();

                foreach (var variantKey in parentVariantChildItems)
                {
                    // The new variant becomes the parent, so the linked tree mirrors the source
                    // tree.
                    AddLinkedChildContent(websiteId, userProfile, variantKey, newVariantKey, true);
                }
            }
        }

        /// <summary>
        /// For each content key, returns the undated row if there is one, else the latest dated
        /// row. Example: a key with an earlier dated row and an undated row yields only the undated
        /// row. The subquery spans retracted rows too, so a key whose newest row is retracted
        /// yields nothing.
        /// </summary>
        private List<ContentItem> GetCurrentVariantContentItems(int variantKey)
        {
            var variantsQuery = ContentItemRepository.GetTable();
            var results = variantsQuery.Where(o => o.VariantKey == variantKey && !o.IsRetracted)
                .Where(o => o.PublishOn == null || !variantsQuery.Any(p => p.ContentKey == o.ContentKey && (p.PublishOn ?? DateTimeOffset.MaxValue) > o.PublishOn))
                .ToList();

            return results;
        }

        /// <summary>
        /// Builds a linked page row with new keys that copies the source row's class, names and
        /// default flag. The row is inserted and saved at once.
        /// </summary>
        private ContentItem CreateLinkedContentItem(
            ContentItem linkedContent,
            Guid websiteId,
            AdminUserProfile userProfile,
            int? parentVariantKey,
            int? variantKey,
            bool syncLinkedToChildren)
        {
            ContentItem contentItem = new ContentItem
            {
                Class = linkedContent.Class,
                LinkedToContentKey = linkedContent.ContentKey,
                Name = linkedContent.Name,
                VariantName = linkedContent.VariantName,
                IsDefaultVariant = linkedContent.IsDefaultVariant,
                WebsiteId = websiteId,
                ContentKey = ContentKeyProvider.GetNextContentKey(),
                VariantKey = variantKey ?? ContentKeyProvider.GetNextContentKey(),
                ParentKey = parentVariantKey,
                SyncLinkedToChildren = syncLinkedToChildren,
                CreatedById = userProfile.Id,
                IsPage = true
            };

            // A linked page is its own page root.
            contentItem.PageContentKey = contentItem.ContentKey;
            // Run after ParentKey is set, since the path and depth derive from the parent.
            AdminService.UpdatePathAndDepth(contentItem);

            // The highest SortOrder among current sibling pages, plus one, is used: siblings at 1,
            // 2 and 5 give 6, and no siblings give FirstOrDefault's 0 + 1 = 1.
            var subQuery = ContentItemRepository.GetTable();

            // Safe-check to get the highest existing sortOrder to inherale that to this content + 1
            contentItem.SortOrder = ContentItemRepository.GetTable()
                .Where(o => o.IsPage && !o.IsRetracted && o.ParentKey == contentItem.ParentKey)
                .Where(o => o.PublishOn == null || !subQuery.Any(p => p.ContentKey == o.ContentKey && p.PublishOn > o.PublishOn))
                .OrderByDescending(o => o.SortOrder)
                .Select(o => o.SortOrder)
                .Distinct()
                .FirstOrDefault() + 1;

            ContentItemRepository.Insert(contentItem);
            // Saving per row lets the next sibling's sort-order query see this row.
            UnitOfWork.Save();

            // Refreshes the page state of the source variant, not of the new row.
            PageStateService.UpdateAll(linkedContent.VariantKey.Value);

            return contentItem;
        }

        #region Copy and Break link on single item

        /// <summary>
        /// Unlinks every content key of a linked variant, then refreshes both the source variant
        /// and this variant.
        /// </summary>
        public void CopyAndUnlink(int variantKey)
        {
            int? linkedVariantKey = null;

            // The source variant key is read from the first key only, so every key is expected to
            // link into one source variant. The variant needs at least one key, or
            // linkedVariantKey stays null and .Value throws.
            foreach (var contentKey in ContentItemRepository.GetContentKeysForVariant(variantKey).ToList())
            {
                if (!linkedVariantKey.HasValue)
                {
                    var linkedToContentKey = ContentItemRepository.GetLatestContentItemByKey(contentKey).LinkedToContentKey;
                    linkedVariantKey = ContentItemRepository.GetLatestContentItemByKey(linkedToContentKey.Value).VariantKey;
                }

                CopyAndUnlinkPage(contentKey);
            }

            UnitOfWork.Save();
            PageStateService.UpdateAll(linkedVariantKey.Value);
            PageStateService.UpdateAll(variantKey);
        }

        /// <summary>
        /// Replaces one linked page with copies of its source page and that page's items. The
        /// copies reuse the linked page's content key, sort order, variant key, parent and website.
        /// </summary>
        private void CopyAndUnlinkPage(int contentKey)
        {
            // Picks the latest row, with an undated row ranking above dated ones.
            var contentItem = ContentItemRepository.GetTable().Where(o => o.ContentKey == contentKey)
                .OrderByDescending(o => o.PublishOn ?? DateTimeOffset.MaxValue).FirstOrDefault();

            if (contentItem == null)
            {
                throw new InvalidOperationException("There was no ContentItemModel found with a content key of " + contentKey + ".");
            }

            if (!contentItem.LinkedToContentKey.HasValue)
            {
                throw new InvalidOperationException("The content page being Copied/Unlinked has no linked content key. ContentKey:" + contentKey);
            }

            var linkedContentKey = contentItem.LinkedToContentKey.Value;

            int SortOrder = contentItem.SortOrder;
            int pageKey = contentItem.ContentKey;

            int VariantKey = contentItem.VariantKey.Value;

            // Seeding the map makes the copy of the source page reuse the linked page's content
            // key.
            var keyMap = new Dictionary<int, int> { { linkedContentKey, pageKey } };

            // The linked rows are removed first because the copies take over their content key.
            foreach (var item in ContentItemRepository.GetTable().Where(o => o.ContentKey == contentKey).ToList())
            {
                ContentItemRepository.Delete(item);
            }

            var copiedContentItems = new List<ContentItemModel>();

            // PageContentKey selects the source page and every item on it, each version included.
            foreach (var linkedContentItem in ContentItemRepository.GetTable().Where(o => o.PageContentKey == linkedContentKey).ToList())
            {
                // All versions of one source key share the new key found in the map.
                if (!keyMap.TryGetValue(linkedContentItem.ContentKey, out var newContentKey))
                {
                    newContentKey = ContentKeyProvider.GetNextContentKey();
                    keyMap.Add(linkedContentItem.ContentKey, newContentKey);
                }

                var copiedItem = CopyService.CopyAll(ContentItemMapper.Map(linkedContentItem));

                // Only the copy takes the linked page's sort order; the source page keeps its own.
                if (linkedContentItem.ContentKey == linkedContentKey)
                {
                    copiedItem.SortOrder = SortOrder;
                }
                copiedItem.PageContentKey = keyMap[linkedContentKey];
                copiedItem.ContentKey = newContentKey;
                copiedItem.WebsiteId = contentItem.WebsiteId;
                copiedItem.LinkedToContentKey = null;
                copiedItem.SyncLinkedToChildren = false;
                // Each copied item gets its own new copy of the rule manager of that item.
                copiedItem.RuleManagerId = linkedContentItem.RuleManagerId != null ? CopyRuleManager(linkedContentItem.RuleManager).Id : (Guid?)null;

                // Only page rows take the linked variant key; the other rows keep the copied
                // VariantKey.
                if (copiedItem.IsPage)
                {
                    copiedItem.VariantKey = VariantKey;
                }

                copiedContentItems.Add(copiedItem);
            }

            // The copied page rows take the linked page's parent, and their path and depth are
            // recomputed from it.
            foreach (var mainCopiedItem in copiedContentItems.Where(o => o.ContentKey == keyMap[linkedContentKey]))
            {
                mainCopiedItem.ParentKey = contentItem.ParentKey;
                if (mainCopiedItem.IsPage)
                {
                    AdminService.UpdatePathAndDepth(mainCopiedItem);
                }
            }

            // Child parents are remapped through keyMap, which is complete only after the loop
            // above. A parent outside the copied page has no entry, and the lookup throws
            // KeyNotFoundException.
            foreach (var copiedItem in copiedContentItems.Where(o => o.ContentKey != keyMap[linkedContentKey]))
            {
                if (copiedItem.ParentKey.HasValue)
                {
                    copiedItem.ParentKey = keyMap[copiedItem.ParentKey.Value];
                }
            }

            var ciFieldRepository = UnitOfWork.GetTypedRepository<IContentItemFieldRepository>();
            // Fields are read by the source keys, then moved to the mapped keys.
            foreach (var contentItemField in ciFieldRepository.GetPagedContentItemFields(ciFieldRepository.GetTable(), keyMap.Keys.ToList()).ToList())
            {
                var copiedContentField = CopyService.CopyAll(contentItemField);
                copiedContentField.ContentKey = keyMap[copiedContentField.ContentKey];
                ciFieldRepository.Insert(copiedContentField);
            }

            // Mapping runs last, once the keys and parents are final.
            foreach (var copiedItem in copiedContentItems)
            {
                ContentItemMapper.Map(copiedItem);
            }
        }

        /// <summary>
        /// Copies a rule manager's name, type and each clause into a new rule manager, and returns
        /// it so its Id can be set on the copied item.
        /// </summary>
        private RuleManager CopyRuleManager(RuleManager ruleManager)
        {
            RuleManager newRuleManager = new RuleManager
            {
                Name = ruleManager.Name,
                RuleType = ruleManager.RuleType,
            };

            UnitOfWork.GetRepository<RuleManager>().Insert(newRuleManager);
            // Saved before the clauses are built, and those clauses read newRuleManager.Id.
            UnitOfWork.Save();

            // The clauses are only added to the collection and are not saved here.
            foreach (var ruleClause in ruleManager.RuleClauses)
            {
                newRuleManager.RuleClauses.Add(
                    new RuleClause
                    {
                        RuleManagerId = newRuleManager.Id,
                        RuleTypeOptionId = ruleClause.RuleTypeOptionId,
                        ExecutionGroup = ruleClause.ExecutionGroup,
                        ExecutionOrder = ruleClause.ExecutionOrder,
                        Condition = ruleClause.Condition,
                        CriteriaType = ruleClause.CriteriaType,
                        CriteriaObject = ruleClause.CriteriaObject,
                        CriteriaProperty = ruleClause.CriteriaProperty,
                        CriteriaValue = ruleClause.CriteriaValue,
                        ComparisonOperator = ruleClause.ComparisonOperator,
                        SimpleValue = ruleClause.SimpleValue,
                        ValueList = ruleClause.ValueList,
                        ValueMinimum = ruleClause.ValueMinimum,
                        ValueMaximum = ruleClause.ValueMaximum
                    });
            }

            return newRuleManager;
        }

        #endregion
    }
}
