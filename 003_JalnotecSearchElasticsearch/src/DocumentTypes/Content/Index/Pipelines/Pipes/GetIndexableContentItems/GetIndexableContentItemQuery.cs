/*
 * Builds deferred queries that describe what content is live at parameter.ActiveOn on the active
 * websites. Execute fills the result with two queries. The first holds content items grouped with
 * their current fields under each live page. The second holds the latest published version of each
 * page. Both queries use no-tracking tables from the given unit of work, and nothing reaches the
 * database until a caller enumerates the returned IQueryables.
 */
using Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Results;
namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Index.Pipelines.Pipes.GetIndexableContentItems
{
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Index.Pipelines.Parameters;
    using Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Index.Pipelines.Results;

    public sealed class GetIndexableContentItemQuery : IPipe<GetIndexableContentItemsParameter, GetIndexableContentItemsResult>
    {
        public int Order => 100;

        public GetIndexableContentItemsResult Execute(
            IUnitOfWork unitOfWork,
            GetIndexableContentItemsParameter parameter,
            GetIndexableContentItemsResult result)
        {
            // Overwrites whatever queries the incoming result already held for these two
            // properties.
            result.IndexableContentItems = this.GetIndexableContentItems(unitOfWork, parameter);
            result.IndexablePages = GetIndexablePages(unitOfWork, parameter);
            return result;
        }

        private IQueryable<IndexableContentItem> GetIndexableContentItems(
            IUnitOfWork unitOfWork,
            GetIndexableContentItemsParameter parameter)
        {
            var contentItemRepository = unitOfWork.GetRepository<ContentItem>();
            var contentItemFieldRepository = unitOfWork.GetRepository<ContentItemField>();
            var contentItemQuery = contentItemRepository.GetTableAsNoTracking();
            var contentItemFieldQuery = contentItemFieldRepository.GetTableAsNoTracking();

            // A page survives only if it is outside any experiment and published before ActiveOn
            // on an active website. No version of its key may ever be retracted, and no later
            // version of the same key may be published before ActiveOn, so at most one version per
            // key remains.
            var pages = contentItemRepository.GetTableAsNoTracking().Where(
                o => o.IsPage && o.ExperimentId == null && o.PublishOn < parameter.ActiveOn && parameter.ActiveWebsiteIds.Contains(o.WebsiteId.Value)
                     && !contentItemQuery.Any(p => p.IsRetracted && p.ContentKey == o.ContentKey)
                     && !contentItemQuery.Any(p => p.ContentKey == o.ContentKey && p.PublishOn > o.PublishOn && p.PublishOn < parameter.ActiveOn));

            // Non-page items must hang off a surviving page through PageContentKey. Unlike pages,
            // a retraction excludes an item only when it is published at or after this item's
            // version, so an item re-published after a retraction is kept.
            var pageContentItems =
                contentItemRepository.GetTableAsNoTracking()
                    .Where(
                        o => !o.IsPage && pages.Select(p => p.ContentKey).Contains(o.PageContentKey) && o.PublishOn < parameter.ActiveOn
                             && !contentItemQuery.Any(p => p.ContentKey == o.ContentKey && p.PublishOn >= o.PublishOn && p.IsRetracted)
                             && !contentItemQuery.Any(p => p.ContentKey == o.ContentKey && p.PublishOn > o.PublishOn && p.PublishOn < parameter.ActiveOn));

            // For each content key, field name and language, this keeps the newest field version
            // published before ActiveOn. For example, with versions at times 1 and 3, an ActiveOn
            // of 5 keeps 3 and an ActiveOn of 2 keeps 1.
            var pageFields =
                contentItemFieldRepository.GetTableAsNoTracking().Include(o => o.Language)
                    .Where(
                        o => o.PublishOn < parameter.ActiveOn
                             && !contentItemFieldQuery.Any(
                                 p =>
                                     p.ContentKey == o.ContentKey && p.FieldName == o.FieldName && p.LanguageId == o.LanguageId && p.PublishOn > o.PublishOn
                                     && p.PublishOn < parameter.ActiveOn));

            var pagesUnionPageContentItems = pages.Union(pageContentItems);

            // Each field is paired with the page or item sharing its ContentKey, then grouped
            // under that item's PageContentKey.
            var pageContentItemFieldGroupings = pageFields.Join(
                pagesUnionPageContentItems,
                contentItemField => contentItemField.ContentKey,
                contentItem => contentItem.ContentKey,
                (contentItemField, contentItem) => new { ContentItemField = contentItemField, PageContentKey = contentItem.PageContentKey }).GroupBy(o => o.PageContentKey);

            // Each group is joined to the surviving page whose ContentKey equals the group key, so
            // groups whose key matches no surviving page are dropped.
            var indexableContentItems = pageContentItemFieldGroupings.Join(
                pages,
                pageFieldGrouping => pageFieldGrouping.Key,
                page => page.ContentKey,
                (pageFieldGrouping, pageContentItem) =>
                    new IndexableContentItem { PageContentItem = pageContentItem, Fields = pageFieldGrouping.Select(o => o.ContentItemField) });

            return indexableContentItems;
        }

        private IQueryable<PageVersion> GetIndexablePages(
            IUnitOfWork unitOfWork,
            GetIndexableContentItemsParameter parameter)
        {
            // Per PageId, this keeps the version with the latest PublishOn before ActiveOn on
            // nodes with an active website. No retraction or experiment check applies here.
            var pages = unitOfWork.GetRepository<PageVersion>().GetTableAsNoTracking().Where(
                o => o.PublishOn < parameter.ActiveOn && o.Page.Node.WebsiteId != null && parameter.ActiveWebsiteIds.Contains(o.Page.Node.WebsiteId.Value)).GroupBy(o => o.PageId).Select(o => o.OrderByDescending(p => p.PublishOn).FirstOrDefault());

            return pages;
        }
    }
}
