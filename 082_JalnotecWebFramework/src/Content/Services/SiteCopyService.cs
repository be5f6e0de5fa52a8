/*
 * Copies all content of one website into another under freshly issued content keys.
 * CopyAllWebsiteContent first maps every source content and variant key to a new key from the key
 * provider. It then calls CopyContent once per content key, which clones items and fields and
 * rewrites their keys and path through that map. CopyAndUnlink then handles the target's linked
 * items when the two websites differ in parent, and page states are refreshed last. All steps
 * share one UnitOfWork that is saved and cleared after each content key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Content.Services.Interfaces;

namespace Jalnotec.WebFramework.Content.Services
{
    public class SiteCopyService : BaseContentService, ISiteCopyService, IDependency
    {
        protected readonly ICopyService CopyService;
        protected readonly ILinkService LinkService;
        protected readonly IPageStateService PageStateService;
        protected readonly IContentItemMapper ContentItemMapper;
        protected readonly IContentKeyProvider ContentKeyProvider;

        public SiteCopyService(IUnitOfWorkFactory unitOfWorkFactory, ICopyService copyService, ILinkService linkService, IPageStateService pageStateService, IContentItemMapper contentItemMapper, IContentKeyProvider contentKeyProvider)
            : base(unitOfWorkFactory)
        {
            this.CopyService = copyService;
            this.LinkService = linkService;
            this.PageStateService = pageStateService;
            this.ContentItemMapper = contentItemMapper;
            this.ContentKeyProvider = contentKeyProvider;
        }

        public void CopyAllWebsiteContent(Guid fromWebsiteId, Guid toWebsiteId)
        {
            // Keys are read from the source website before anything is saved, so the map holds
            // only source keys.
            List<int> contentKeys = ContentItemRepository.GetTable().Where(o => o.WebsiteId == fromWebsiteId).Select(o => o.ContentKey).Distinct().ToList();
            List<int> variantKeys = ContentItemRepository.GetTable().Where(o => o.WebsiteId == fromWebsiteId && o.VariantKey.HasValue).Select(o => o.VariantKey.Value).Distinct().ToList();
            var keyMap = new Dictionary<int, int>();

            // Content and variant keys share one map; a key found in both lists is assigned twice
            // and keeps the later new key.
            foreach (var key in contentKeys.Concat(variantKeys))
            {
                keyMap[key] = ContentKeyProvider.GetNextContentKey();
            }

            // The map must be complete first, because CopyContent looks up parent, variant and
            // path keys of other items, and a missing key makes the dictionary indexer throw
            // KeyNotFoundException.
            foreach (var contentKey in contentKeys)
                CopyContent(fromWebsiteId, toWebsiteId, contentKey, keyMap);

            // This runs after every item is copied, since it works on the target website's linked
            // items.
            CopyAndUnlink(fromWebsiteId, toWebsiteId);
            UnitOfWork.Save();

            // Page states are refreshed for variants of unlinked target pages and for variants of
            // the content that linked pages point to; Union drops duplicates.
            var linkedToContentKeys = ContentItemRepository.GetTable().Where(o => o.WebsiteId == toWebsiteId && !o.IsTemplate && o.IsPage && o.LinkedToContentKey.HasValue).Select(o => o.LinkedToContentKey).Distinct().ToList();
            var linkedVariantKeys = ContentItemRepository.GetTable().Where(o => linkedToContentKeys.Contains(o.ContentKey)).Select(o => o.VariantKey.Value).Distinct().ToList();

            foreach (var variantKey in ContentItemRepository.GetTable().Where(o => o.WebsiteId == toWebsiteId && !o.IsTemplate && o.IsPage && !o.LinkedToContentKey.HasValue).Select(o => o.VariantKey.Value).Distinct().ToList().Union(linkedVariantKeys))
                PageStateService.UpdateAll(variantKey);
        }

        protected void CopyAndUnlink(Guid fromWebsiteId, Guid toWebsiteId)
        {
            var fromWebsite = UnitOfWork.GetRepository<Website>().Get(fromWebsiteId);
            var toWebsite = UnitOfWork.GetRepository<Website>().Get(toWebsiteId);
            // Unlinking is skipped when both websites reference the same parent object, including
            // when neither has a parent.
            if (fromWebsite.ParentWebsite == toWebsite.ParentWebsite && (fromWebsite.ParentWebsite == null || toWebsite.ParentWebsite == null || fromWebsite.ParentWebsite.Id == toWebsite.ParentWebsite.Id))
                return;
            foreach (var variantKey in ContentItemRepository.GetTable().Where(o => o.WebsiteId == toWebsiteId && o.LinkedToContentKey != null && o.VariantKey.HasValue).Select(o => o.VariantKey.Value).Distinct().ToList())
                LinkService.CopyAndUnlink(variantKey);
            UnitOfWork.Save();
            UnitOfWork.Clear();
        }

        protected void CopyContent(Guid fromWebsiteId, Guid toWebsiteId, int contentKey, Dictionary<int, int> keyMap)
        {
            var contentItems = ContentItemRepository.GetTable().Where(o => o.ContentKey == contentKey && o.WebsiteId == fromWebsiteId);
            // Nothing is copied when the key has no items in the source website.
            if (!contentItems.Any())
                return;
            int? parentKey = contentItems.First().ParentKey;
            // Content is skipped when its parent key matches no content or variant key in any
            // website.
            if (parentKey.HasValue)
            {
                parentKey = contentItems.First().ParentKey;
                var parentContentKey = parentKey.Value;
                if (!ContentItemRepository.GetTable().Any(o => o.ContentKey == parentContentKey || o.VariantKey.Value == parentContentKey))
                    return;
            }

            // A missing PublishOn sorts as MaxValue, so an unscheduled item wins; for example, an
            // item with no date is picked over one published yesterday, and if the picked item is
            // retracted the whole key is skipped.
            var currentContentItem = contentItems.OrderByDescending(o => o.PublishOn ?? DateTimeOffset.MaxValue).FirstOrDefault();
            if (currentContentItem != null && currentContentItem.IsRetracted)
                return;

            var contentItemModelList = new List<ContentItemModel>();

            // Only pages get a path, taken from the first item and given to every copy.
            var path = contentItems.First().IsPage ? UpdatePath(contentItems.First().Path, keyMap) : string.Empty;

            foreach (var sourceContentItem in contentItems)
            {
                var contentInfo = CopyService.CopyAll(ContentItemMapper.Map(sourceContentItem));
                contentInfo.WebsiteId = toWebsiteId;
                contentInfo.ContentKey = keyMap[sourceContentItem.ContentKey];
                contentInfo.VariantKey = sourceContentItem.VariantKey.HasValue ? keyMap[sourceContentItem.VariantKey.Value] : new int?();
                int id;
                // An unmapped page key becomes 0 instead of throwing as the other key lookups do.
                contentInfo.PageContentKey = keyMap.TryGetValue(sourceContentItem.PageContentKey, out id) ? id : 0;
                contentInfo.ParentKey = sourceContentItem.ParentKey.HasValue ? keyMap[sourceContentItem.ParentKey.Value] : new int?();
                // The template key is kept as in the source website.
                contentInfo.TemplateContentKey = sourceContentItem.TemplateContentKey;
                contentInfo.Path = path;
                contentItemModelList.Add(contentInfo);
            }

            var repository = UnitOfWork.GetRepository<ContentItemField>();

            // Fields are selected by content key alone, with no website filter.
            foreach (var contentItemField in repository.GetTable().Where(o => o.ContentKey == contentKey).ToList())
            {
                var entity = CopyService.CopyAll(contentItemField);
                entity.ContentKey = keyMap[entity.ContentKey];
                repository.Insert(entity);
            }

            foreach (var contentItem in contentItemModelList)
            {
                ContentItemMapper.Map(contentItem);
            }

            UnitOfWork.Save();
            UnitOfWork.Clear();
        }

        protected internal string UpdatePath(string path, Dictionary<int, int> keyMap)
        {
            // Each comma-separated key is translated, so "10,25" with 10→300 and 25→301 becomes
            // "300,301"; every segment must parse as an int and be in the map.
            return string.Join(",", path.Split(',').Select(o => keyMap[int.Parse(o)]));
        }
    }
}
