/*
 * Looks up content items by key, or by name within a website, and chooses among the versions of a
 * key by their publish date. It also detaches items from the data provider. A name lookup first
 * resolves a single content key, skipping any key that has a retracted version, and then reuses
 * the key lookup. Finding more than one matching key throws.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories;

namespace Jalnotec.WebFramework.Content.Repositories
{
    /// <summary>
    /// The content item repository.
    /// </summary>
    public class ContentItemRepository : Repository<ContentItem>, IContentItemRepository
    {
        public ContentItemRepository(IDataProvider dataProvider) : base(dataProvider)
        {
        }

        /// <param name="contentKey"></param>
        /// <param name="published">Use false to get drafts. Use true to get only published versions. Use null to get either one.</param>
        public ContentItem GetLatestContentItemByKey(int contentKey, bool? published = null)
        {
            // The time is read once, so every filter and the fallback query compare against the
            // same instant.
            var now = DateTimeProvider.Current.Now;

            var queryable = this.GetTable().Where(o => o.ContentKey == contentKey);

            if (published == null)
            {
                // In either mode, drafts (null PublishOn) and already-published items both
                // qualify. Ordering a draft as DateTime.MaxValue puts it ahead of every published
                // version.
                queryable = queryable
                    .Where(c => c.PublishOn == null || c.PublishOn <= now)
                    .OrderByDescending(c => c.PublishOn ?? DateTime.MaxValue);
            }
            else if(published == true)
            {
                // In published mode a null PublishOn becomes MaxValue, fails the <= now test and
                // drops out. Only live items remain, newest first.
                queryable = queryable
                    .Where(c => (c.PublishOn ?? DateTime.MaxValue) <= now)
                    .OrderByDescending(c => c.PublishOn ?? DateTime.MaxValue);
            }
            else
            {
                // Draft mode applies no ordering, so when there are several drafts the row
                // returned follows the query's natural order.
                queryable = queryable.Where(c => c.PublishOn == null);
            }

            var contentItem = queryable.FirstOrDefault();

            if(contentItem == null && published == true)
            {
                // When nothing is live yet, published mode falls back to the scheduled version
                // with the earliest future PublishOn.
                contentItem = this.GetTable().Where(o => o.ContentKey == contentKey && o.PublishOn != null && o.PublishOn > now).OrderBy(o => o.PublishOn).FirstOrDefault();
            }

            return contentItem;
        }


        public ContentItem GetLatestContentItemByName(string name, Guid websiteId, bool? published = null)
        {
            var contentKey = this.GetContentKeyByName(name, websiteId);
            if (contentKey == null)
            {
                return null;
            }

            return this.GetLatestContentItemByKey(contentKey.Value, published);
        }

        public int? GetContentKeyByName(string name, Guid websiteId)
        {
            var queryable = this.GetTable().Where(o => o.WebSiteId == websiteId && o.Name == name);

            // A key is excluded entirely if any one of its versions is retracted, not only the
            // retracted row itself.
            var notRetracted = queryable.Where<ContentItem>(o => !(from p in this.GetTable() where o.ContentKey == p.ContentKey && p.IsRetracted select p).Any());

            queryable = notRetracted;

            var contentKeys = queryable
                .Select(o => o.ContentKey)
                .Distinct()
                .ToList();

            if (!contentKeys.Any())
            {
                return null;
            }

            if (contentKeys.Count() > 1)
            {
                throw new InvalidOperationException("Found more than one ContentItem with the name: " + name + ". ContentKeys=" + string.Join(",", contentKeys));
            }

            return contentKeys.First();
        }

        public void EvictContentItem(ContentItem contentItem)
        {
            foreach (var currentContentItemField in contentItem.CurrentContentItemFields)
            {
                this.DataProvider.Evict(currentContentItemField.Value);
            }

            this.DataProvider.Evict(contentItem);
        }
    }
}
