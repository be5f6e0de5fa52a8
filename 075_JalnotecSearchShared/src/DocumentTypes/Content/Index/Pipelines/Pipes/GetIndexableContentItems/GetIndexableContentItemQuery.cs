/*
 * Builds two pieces of search-index input for a pipeline step, both limited to rows published
 * strictly before parameter.ActiveOn on the parameter's active websites. One is the current fields
 * of each page and its child content items, grouped under the page. The other is the newest
 * version of each page. Execute stores both on the incoming result object and returns that same
 * object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Pipes.GetIndexableContentItems
{
  public sealed class GetIndexableContentItemQuery : IPipe<GetIndexableContentItemsParameter, GetIndexableContentItemsResult>
  {
    public int Order => 100;

    public GetIndexableContentItemsResult Execute(
      IUnitOfWork unitOfWork,
      GetIndexableContentItemsParameter parameter,
      GetIndexableContentItemsResult result)
    {
      result.IndexableContentItems = this.GetIndexableContentItems(unitOfWork, parameter);
      result.IndexablePages = GetIndexablePages(unitOfWork, parameter);
      return result;
    }

    private IQueryable<SearchIndexableContentItem> GetIndexableContentItems(
      IUnitOfWork unitOfWork,
      GetIndexableContentItemsParameter parameter)
    {
      IRepository<ContentItem> contentItemRepository = unitOfWork.GetRepository<ContentItem>();
      IRepository<ContentItemField> contentItemFieldRepository = unitOfWork.GetRepository<ContentItemField>();
      IQueryable<ContentItem> contentItemQuery = contentItemRepository.GetTableAsNoTracking();
      IQueryable<ContentItemField> contentItemFieldQuery = contentItemFieldRepository.GetTableAsNoTracking();
      // A page is dropped if any row with its ContentKey is retracted, whatever its date; the
      // second subquery keeps only the newest row per ContentKey published before ActiveOn. Both
      // bounds are strict, so a row published exactly at ActiveOn is ignored.
      // The subqueries inside a query's lambda are plain lambdas: EF6 refuses a cast to Expression there
      // (data provider error 1025).
      IQueryable<ContentItem> pages = contentItemRepository.GetTableAsNoTracking().Where(o => o.IsPage && !o.ExperimentId.HasValue && o.PublishOn < parameter.ActiveOn && parameter.ActiveWebsiteIds.Contains(o.WebsiteId.Value) && !contentItemQuery.Any(p => p.IsRetracted && p.ContentKey == o.ContentKey) && !contentItemQuery.Any(p => p.ContentKey == o.ContentKey && p.PublishOn > o.PublishOn && p.PublishOn < parameter.ActiveOn));
      // Keeps non-page items under a kept page that have no newer row before ActiveOn. Unlike
      // pages, an item is dropped only by a retracted row published at or after its own PublishOn.
      // Because of the >= bound, an item row that is itself retracted excludes itself.
      IQueryable<ContentItem> contentItems = contentItemRepository.GetTableAsNoTracking().Where(o => !o.IsPage && pages.Select(p => p.ContentKey).Contains(o.PageContentKey) && o.PublishOn < parameter.ActiveOn && !contentItemQuery.Any(p => p.ContentKey == o.ContentKey && p.PublishOn >= o.PublishOn && p.IsRetracted) && !contentItemQuery.Any(p => p.ContentKey == o.ContentKey && p.PublishOn > o.PublishOn && p.PublishOn < parameter.ActiveOn));
      // Keeps, per ContentKey, FieldName and LanguageId, the newest field row before ActiveOn,
      // with Language eagerly loaded. Two rows with the same newest PublishOn both survive.
      IQueryable<ContentItemField> currentFields = contentItemFieldRepository.GetTableAsNoTracking().Include(o => o.Language).Where(o => o.PublishOn < parameter.ActiveOn && !contentItemFieldQuery.Any(p => p.ContentKey == o.ContentKey && p.FieldName == o.FieldName && p.LanguageId == o.LanguageId && p.PublishOn > o.PublishOn && p.PublishOn < parameter.ActiveOn));
      // The database join keeps only fields whose ContentKey is a kept page or item and tags each
      // field with that item's PageContentKey. After AsEnumerable, the grouping and the second
      // join run in memory, which enumerates the pages query again. A group whose key matches no
      // kept page is discarded, and a page with no matching fields yields no entry.
      return currentFields.Join(pages.Union(contentItems), contentItemField => contentItemField.ContentKey, contentItem => contentItem.ContentKey, (contentItemField, contentItem) => new
      {
        ContentItemField = contentItemField,
        PageContentKey = contentItem.PageContentKey
      }).AsEnumerable().GroupBy(o => o.PageContentKey).Join(pages, pageFieldGrouping => pageFieldGrouping.Key, page => page.ContentKey, (pageFieldGrouping, pageContentItem) => new SearchIndexableContentItem()
      {
        PageContentItem = pageContentItem,
        Fields = pageFieldGrouping.Select(o => o.ContentItemField)
      }).AsQueryable();
    }

    private IQueryable<PageVersion> GetIndexablePages(
      IUnitOfWork unitOfWork,
      GetIndexableContentItemsParameter parameter)
    {
      // The filter runs in the database. Grouping by PageId then happens in memory, and the first
      // item after a descending PublishOn sort is each page's newest version before ActiveOn.
      // Groups are never empty, so FirstOrDefault never yields null here.
      return unitOfWork.GetRepository<PageVersion>().GetTableAsNoTracking().Where(o => o.PublishOn < parameter.ActiveOn && o.Page.Node.WebsiteId != new Guid?() && parameter.ActiveWebsiteIds.Contains(o.Page.Node.WebsiteId.Value)).AsEnumerable().GroupBy(o => o.PageId, o => o).Select(o => o.OrderByDescending(p => p.PublishOn)).Select(o => o.FirstOrDefault()).AsQueryable();
    }
  }
}
