namespace Jalnotec.Data.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Common.Providers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;

    /// <summary>
    /// Content items by content key and by variant key. A page's variants share its variant key; a
    /// page's widgets carry the page's content key as their page content key.
    /// </summary>
    public class ContentItemRepository : Repository<ContentItem>, IContentItemRepository
    {
        /// <param name="published">False gives drafts, true only published versions, null either one.</param>
        public ContentItem GetLatestContentItemByKey(int contentKey, bool? published = null)
        {
            var now = DateTimeProvider.Current.Now;
            var queryable = this.GetTable().Where(o => o.ContentKey == contentKey);

            if (published == null)
            {
                // A draft (no PublishOn) comes before any published version.
                queryable = queryable.Where(o => o.PublishOn == null || o.PublishOn <= now).OrderByDescending(o => o.PublishOn ?? DateTimeOffset.MaxValue);
            }
            else if (published == true)
            {
                queryable = queryable.Where(o => o.PublishOn != null && o.PublishOn <= now).OrderByDescending(o => o.PublishOn);
            }
            else
            {
                queryable = queryable.Where(o => o.PublishOn == null);
            }

            var contentItem = queryable.FirstOrDefault();

            // With nothing published yet, the version scheduled soonest stands for the published one.
            if (contentItem == null && published == true)
            {
                contentItem = this.GetTable().Where(o => o.ContentKey == contentKey && o.PublishOn != null && o.PublishOn > now).OrderBy(o => o.PublishOn).FirstOrDefault();
            }

            return contentItem;
        }

        public IEnumerable<ContentItem> GetLatestContentItemsByKey(IEnumerable<int> contentKeys, bool? published = null)
        {
            return contentKeys.Select(o => this.GetLatestContentItemByKey(o, published)).Where(o => o != null).ToList();
        }

        public int? GetVariantKeyByName(string name, Guid websiteId, bool ignoreLinkedToContentKey = false)
        {
            return this.GetVariantKeyByName(name, websiteId, ignoreLinkedToContentKey, false);
        }

        public int? GetMobileVariantKeyByName(string name, Guid websiteId, bool ignoreLinkedToContentKey = false)
        {
            return this.GetVariantKeyByName(name, websiteId, ignoreLinkedToContentKey, true);
        }

        public bool HasMultipleVariants(int variantKey)
        {
            return this.GetVariants(variantKey).Select(o => o.ContentKey).Distinct().Count() > 1;
        }

        public IQueryable<ContentItem> GetVariants(int variantKey)
        {
            return this.GetTable().Where(o => o.VariantKey == variantKey && !o.IsDeleted);
        }

        /// <summary>The default variant's content key comes first.</summary>
        public IEnumerable<int> GetContentKeysForVariant(int variantKey)
        {
            return this.GetVariants(variantKey).Select(o => new { o.ContentKey, o.IsDefaultVariant }).Distinct().AsEnumerable()
                .OrderByDescending(o => o.IsDefaultVariant).Select(o => o.ContentKey).Distinct().ToList();
        }

        public string GetClassByContentKey(int contentKey)
        {
            return this.GetTable().Where(o => o.ContentKey == contentKey).Select(o => o.Class).FirstOrDefault();
        }

        /// <summary>An item that belongs to no variant (a widget) answers its own content key.</summary>
        public int GetVariantKeyForContentKey(int contentKey)
        {
            return this.GetTable().Where(o => o.ContentKey == contentKey && o.VariantKey != null).Select(o => o.VariantKey).FirstOrDefault() ?? contentKey;
        }

        public bool IsVariantKey(int key)
        {
            return this.GetTable().Any(o => o.VariantKey == key);
        }

        public bool IsDefaultVariant(int contentKey)
        {
            return this.GetTable().Any(o => o.ContentKey == contentKey && o.IsDefaultVariant);
        }

        public int GetPageContentKey(int contentKey)
        {
            return this.GetTable().Where(o => o.ContentKey == contentKey).Select(o => o.PageContentKey).FirstOrDefault();
        }

        /// <summary>The page's own rows and those of the widgets on it.</summary>
        public IQueryable<ContentItem> PageWithChildren(int contentKey)
        {
            return this.GetTable().Where(o => o.PageContentKey == contentKey);
        }

        private int? GetVariantKeyByName(string name, Guid websiteId, bool ignoreLinkedToContentKey, bool mobileAppPage)
        {
            return this.GetTable()
                .Where(o => o.WebsiteId == websiteId && o.Name == name && o.IsPage && !o.IsDeleted && o.IsMobileAppPage == mobileAppPage && o.VariantKey != null)
                .Where(o => ignoreLinkedToContentKey || o.LinkedToContentKey == null)
                .OrderByDescending(o => o.IsDefaultVariant)
                .Select(o => o.VariantKey)
                .FirstOrDefault();
        }
    }
}
