/*
 * Base for content services that query content item rows, where several rows can share one
 * ContentKey and differ only by PublishOn. The constructor opens one unit of work and takes the
 * typed content item repository from it, and derived classes share both. The query helpers reduce
 * each ContentKey to one row. Where a row with null PublishOn exists it outranks every dated row,
 * and otherwise the latest PublishOn wins. With a cut-off date, the latest row on or before that
 * date wins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Content;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.WebFramework.Content.Services
{
    public abstract class BaseContentService
    {
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IContentItemRepository ContentItemRepository;

        /// <summary>
        /// The unit of work is obtained once, at construction, so every query from one instance
        /// runs through the same unit of work and repository.
        /// </summary>
        protected BaseContentService(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.ContentItemRepository = this.UnitOfWork.GetTypedRepository<IContentItemRepository>();
        }

        /// <summary>
        /// The repository is passed in rather than taken from the field, and only Class and IsPage
        /// of the first matching row are fetched. No row gives an ArgumentException, and a row that
        /// is not a page gives an InvalidOperationException.
        /// </summary>
        protected void ValidateContentKeyIsForPage(IRepository<ContentItem> contentItemRepository, int contentKey)
        {
            var contentItem = contentItemRepository.GetTable()
                .Where(o => o.ContentKey == contentKey)
                .Select(o => new { o.Class, o.IsPage })
                .FirstOrDefault();

            if (contentItem == null)
            {
                throw new ArgumentException("There was no ContentItem found for the given ContentKey of " + contentKey);
            }

            if (!contentItem.IsPage)
            {
                throw new InvalidOperationException("The ContentItem identified by " + contentKey + " is not a page, it is a " + contentItem.Class + ". This method is only used for publishing the layout of page level items.");
            }
        }

        /// <summary>
        /// True when any row carries this value as its VariantKey. A key that exists only as a
        /// ContentKey gives false.
        /// </summary>
        protected bool IsVariantKey(int key)
        {
            return this.ContentItemRepository.GetTable().Any(o => o.VariantKey == key);
        }

        /// <summary>
        /// A page's ParentKey is matched against VariantKey and a widget's against ContentKey. Null
        /// PublishOn sorts as DateTimeOffset.MaxValue, so an unpublished parent row beats any
        /// published one. Returns null when ParentKey is unset or nothing matches.
        /// </summary>
        protected IContentItem FindParent(IContentItem contentItem)
        {
            if (!contentItem.ParentKey.HasValue)
            {
                return null;
            }

            return this.ContentItemRepository.GetTable()
                .Where(o => contentItem.IsPage ? o.VariantKey == contentItem.ParentKey.Value : o.ContentKey == contentItem.ParentKey.Value)
                .OrderByDescending(o => o.PublishOn ?? DateTimeOffset.MaxValue)
                .FirstOrDefault();
        }

        /// <summary>
        /// The in-memory list is tried first, matching ParentKey against ContentKey only, with the
        /// same null-first ordering. On a miss the database overload above is used.
        /// </summary>
        protected IContentItem FindParent(IContentItem contentItem, IList<ContentItem> contentItemsOnPage)
        {
            if (!contentItem.ParentKey.HasValue)
            {
                return null;
            }

            IContentItem parent = contentItemsOnPage
                .Where(o => o.ContentKey == contentItem.ParentKey)
                .OrderByDescending(o => o.PublishOn ?? DateTimeOffset.MaxValue)
                .FirstOrDefault();

            return parent ?? this.FindParent(contentItem);
        }

        /// <summary>
        /// For example, rows for key 7 with PublishOn null and 2020 yield the null row. Rows for
        /// key 8 with only 2019 and 2021 yield the 2021 row. Output follows the first-seen order of
        /// distinct keys.
        /// </summary>
        protected IList<ContentItem> FilterContentItems(IList<ContentItem> possibleContentItems)
        {
            var contentItems = new List<ContentItem>();
            foreach (var key in possibleContentItems.Select(o => o.ContentKey).Distinct())
            {
                var contentItem = possibleContentItems.FirstOrDefault(o => o.ContentKey == key && !o.PublishOn.HasValue);
                if (contentItem == null)
                {
                    contentItem = possibleContentItems
                        .Where(o => o.ContentKey == key)
                        .OrderByDescending(o => o.PublishOn)
                        .FirstOrDefault();
                }

                if (contentItem != null)
                {
                    contentItems.Add(contentItem);
                }
            }

            return contentItems;
        }

        protected IList<ContentItem> FindCurrentContentItemsOnPage(int contentKey)
        {
            return this.FindCurrentContentItemsOnPageQuery(contentKey).ToList();
        }

        /// <summary>
        /// Groups rows on the page by ContentKey and keeps one per group, where a null PublishOn
        /// (ranked as MaxValue) wins and otherwise the latest date wins. The query stays unexecuted
        /// until enumerated.
        /// </summary>
        protected IQueryable<ContentItem> FindCurrentContentItemsOnPageQuery(int contentKey)
        {
            return this.ContentItemRepository.GetTable()
                .Where(o => o.PageContentKey == contentKey)
                .GroupBy(o => o.ContentKey)
                .Select(o => o.OrderByDescending(p => p.PublishOn ?? DateTimeOffset.MaxValue).FirstOrDefault());
        }

        protected IList<ContentItem> FindPublishedContentItemsOnPage(int contentKey, DateTimeOffset onOrBeforePublishOn)
        {
            return this.FindPublishedContentItemsOnPageQuery(contentKey, onOrBeforePublishOn).ToList();
        }

        /// <summary>
        /// Only rows with a PublishOn at or before the cut-off count, and the latest of those is
        /// kept per ContentKey.
        /// </summary>
        protected IQueryable<ContentItem> FindPublishedContentItemsOnPageQuery(int contentKey, DateTimeOffset onOrBeforePublishOn)
        {
            var contentItems = this.ContentItemRepository.GetTable()
                .Where(o => o.PageContentKey == contentKey && o.PublishOn != null && o.PublishOn <= onOrBeforePublishOn)
                .GroupBy(o => o.ContentKey)
                .Select(o => o.OrderByDescending(p => p.PublishOn).FirstOrDefault());

            // When nothing qualifies, this falls back to a single row on the page with the
            // earliest PublishOn, with null dates sorted last. For example, rows dated 2030 and
            // null with a 2025 cut-off return the 2030 row. An empty page still returns an empty
            // query.
            if (!contentItems.Any())
            {
                contentItems = this.ContentItemRepository.GetTable()
                    .Where(o => o.PageContentKey == contentKey)
                    .OrderBy(o => o.PublishOn ?? DateTimeOffset.MaxValue)
                    .Take(1);
            }

            return contentItems;
        }
    }
}
