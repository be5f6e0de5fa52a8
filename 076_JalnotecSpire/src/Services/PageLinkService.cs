/*
 * Builds the page-link tree for the context's website and language in two phases. One database
 * query picks the address in force for each node. In memory, the navigation filters then drop
 * hidden links, one row per node is kept and links are sorted. A final single pass hangs each link
 * under its parent or makes it a root.
 */
namespace Jalnotec.Spire.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Spire;
    using Jalnotec.Data.Entities;
    using Jalnotec.Spire.Models;

    /// <summary>
    /// The links of the website's published pages as a tree (written from its callers, 076's
    /// ContentController and 044's sitemap): per node the address in force in the context's language,
    /// its children under it in their sort order; a link its navigation filters hide is left out.
    /// </summary>
    public class PageLinkService : IPageLinkService, IDependency
    {
        private readonly INavigationFilterService navigationFilterService;

        public PageLinkService(INavigationFilterService navigationFilterService)
        {
            this.navigationFilterService = navigationFilterService;
        }

        public IList<PageLinkModel> GetLinks(IUnitOfWork unitOfWork, ISiteContext siteContext)
        {
            // The clock is read once, so every publish comparison in the query uses the same
            // instant.
            var now = DateTimeProvider.Current.Now;
            var websiteId = siteContext.WebsiteDto.Id;
            var languageId = siteContext.LanguageDto.Id;
            var pageUrls = unitOfWork.GetRepository<PageUrl>().GetTableAsNoTracking();
            // The subquery drops a row whenever a later row for the same node, language and
            // website is already published. With rows published at t1 < t2 <= now, only t2
            // survives. If t2's PublishUntil has passed, the node gets no link, because the t1 row
            // was already excluded. ToList runs the SQL before the navigation filter, which
            // executes in memory. A null filter result counts as shown. GroupBy keeps one row when
            // two rows share the same PublishOn. Without it, ToDictionary below would throw on the
            // duplicate id.
            var links = pageUrls
                .Where(o => o.WebsiteId == websiteId && o.LanguageId == languageId && o.PublishOn <= now
                    && (o.PublishUntil == null || o.PublishUntil > now)
                    && !pageUrls.Any(p => p.NodeId == o.NodeId && p.LanguageId == o.LanguageId && p.WebsiteId == o.WebsiteId && p.PublishOn <= now && p.PublishOn > o.PublishOn))
                .Select(o => new { o.Node.ParentId, o.Node.Type, o.Node.SortOrder, o.NodeId, o.Title, o.Url, o.PublishOn, o.ExcludeFromNavigation, o.HideFromSearchEngines })
                .ToList()
                .Where(o => this.navigationFilterService.ApplyFilters(o.Type, new NavigationFilterParameter { SiteContext = siteContext, Url = o.Url, Type = NavigationFilterType.RetrievingLinks })?.DisplayLink != false)
                .GroupBy(o => o.NodeId)
                .Select(o => o.First())
                .Select(o => new
                {
                    o.ParentId,
                    Link = new PageLinkModel { Id = o.NodeId, Title = o.Title, Url = o.Url, Type = o.Type, SortOrder = o.SortOrder, PublishOn = o.PublishOn, ExcludeFromNavigation = o.ExcludeFromNavigation, HideFromSearchEngines = o.HideFromSearchEngines, Children = new List<PageLinkModel>() }
                })
                .OrderBy(o => o.Link.SortOrder)
                .ToList();

            // The lookup is built before the loop, so a child finds its parent whatever their
            // order. Because each Link object is shared, grandchildren stay attached.
            var linksById = links.ToDictionary(o => o.Link.Id, o => o.Link);
            var roots = new List<PageLinkModel>();
            foreach (var link in links)
            {
                // A link whose parent is absent (unpublished, filtered out, or on no row here) is
                // promoted to a root. Sorting by SortOrder earlier means both Children and roots
                // are filled in sort order.
                if (link.ParentId.HasValue && linksById.TryGetValue(link.ParentId.Value, out var parent))
                {
                    parent.Children.Add(link.Link);
                }
                else
                {
                    roots.Add(link.Link);
                }
            }

            return roots;
        }
    }
}
