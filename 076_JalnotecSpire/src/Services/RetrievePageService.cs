/*
 * Resolves content pages for the current website and language from a type, a URL or a parent node.
 * Every path goes through GetPageByNode, which picks the version JSON, runs the navigation filters
 * and fills in status, redirect and alternate-language URLs. PublishedUrls is the shared query for
 * addresses in force, reused by the URL and type lookups.
 */
namespace Jalnotec.Spire.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Spire;
    using Jalnotec.Data.Entities;
    using Jalnotec.Spire.Models;
    using Newtonsoft.Json;

    /// <summary>
    /// Reads the content pages as the content admin stores them: a node of the website, its pages
    /// (the default variant first), each page's versions (the latest one already published is in
    /// force) and the node's addresses per language (<see cref="PageUrl"/>, made by
    /// 076's PageUrlService; the latest one already published is in force). The page's
    /// navigation filters decide whether it is shown.
    /// </summary>
    public class RetrievePageService : IRetrievePageService, IDependency
    {
        private readonly INavigationFilterService navigationFilterService;

        public RetrievePageService(INavigationFilterService navigationFilterService)
        {
            this.navigationFilterService = navigationFilterService;
        }

        public RetrievePageResult GetPageByType(IUnitOfWork unitOfWork, ISiteContext siteContext, string type)
        {
            var websiteId = siteContext.WebsiteDto.Id;
            // A node of this website sorts before a shared node (WebsiteId null), since false
            // orders before true; lowest SortOrder breaks ties. The cast to Guid? makes "no match"
            // null, which GetPageByNode turns into NotFound.
            var nodeId = unitOfWork.GetRepository<Node>().GetTableAsNoTracking()
                .Where(o => o.Type == type && (o.WebsiteId == websiteId || o.WebsiteId == null))
                .OrderBy(o => o.WebsiteId == null).ThenBy(o => o.SortOrder)
                .Select(o => (Guid?)o.Id)
                .FirstOrDefault();

            return this.GetPageByNode(unitOfWork, siteContext, nodeId, null);
        }

        public RetrievePageResult GetPageByUrl(IUnitOfWork unitOfWork, ISiteContext siteContext, string url)
        {
            url = NormalizeUrl(url);
            // The comparison ignores case. PublishedUrls is sorted by Url, so the pick is stable
            // if several nodes share an address.
            var nodeId = this.PublishedUrls(unitOfWork, siteContext)
                .Where(o => o.Url.ToLower() == url.ToLower())
                .Select(o => (Guid?)o.NodeId)
                .FirstOrDefault();

            return this.GetPageByNode(unitOfWork, siteContext, nodeId, url);
        }

        public PagesCollectionModel GetPagesByParent(IUnitOfWork unitOfWork, ISiteContext siteContext, Guid parentNodeId)
        {
            var nodeIds = unitOfWork.GetRepository<Node>().GetTableAsNoTracking()
                .Where(o => o.ParentId == parentNodeId)
                .OrderBy(o => o.SortOrder)
                .Select(o => o.Id)
                .ToList();
            // Nodes with no published version, or stopped by a filter (any status other than OK),
            // are dropped. TotalItemCount therefore counts only the kept pages, and no paging is
            // applied.
            var pages = nodeIds.Select(o => this.GetPageByNode(unitOfWork, siteContext, o, null))
                .Where(o => o.Page != null && o.StatusCode == HttpStatusCode.OK)
                .Select(o => o.Page)
                .ToList();

            var result = new PagesCollectionModel { Pages = pages };
            result.Pagination.TotalItemCount = pages.Count;
            return result;
        }

        public IList<PageUrl> GetPublishedPageUrlsByType(IUnitOfWork unitOfWork, ISiteContext siteContext, string type)
        {
            // This stays a query, so it becomes a subquery of the URL query. The website limit
            // comes from PublishedUrls, not from the node.
            var nodes = unitOfWork.GetRepository<Node>().GetTableAsNoTracking().Where(o => o.Type == type);
            return this.PublishedUrls(unitOfWork, siteContext)
                .Where(o => nodes.Any(n => n.Id == o.NodeId))
                .ToList();
        }

        public string GetUrlByTypeAndLanguageId(IUnitOfWork unitOfWork, ISiteContext siteContext, string type)
        {
            // Language comes from the site context. With several matches, the alphabetically first
            // URL wins because of PublishedUrls' ordering.
            return this.GetPublishedPageUrlsByType(unitOfWork, siteContext, type).Select(o => o.Url).FirstOrDefault();
        }

        private static string NormalizeUrl(string url)
        {
            // Query string and fragment are cut off, then slashes are trimmed from both ends and
            // one is prepended. For example, "products/?a=1" becomes "/products" and null becomes
            // "/".
            url = (url ?? string.Empty).Split('?', '#')[0];
            url = "/" + url.Trim('/');
            return url;
        }

        /// <summary>
        /// The addresses in force on the context's website and language: per node, the latest one
        /// already published that has not ended.
        /// </summary>
        private IQueryable<PageUrl> PublishedUrls(IUnitOfWork unitOfWork, ISiteContext siteContext)
        {
            var now = DateTimeProvider.Current.Now;
            var websiteId = siteContext.WebsiteDto.Id;
            var languageId = siteContext.LanguageDto.Id;
            var pageUrls = unitOfWork.GetRepository<PageUrl>().GetTableAsNoTracking();
            // Returned as IQueryable, so callers add filters that run in the same SQL.
            return pageUrls
                .Where(o => o.WebsiteId == websiteId && o.LanguageId == languageId && o.PublishOn <= now
                    && (o.PublishUntil == null || o.PublishUntil > now)
                    && !pageUrls.Any(p => p.NodeId == o.NodeId && p.LanguageId == o.LanguageId && p.WebsiteId == o.WebsiteId && p.PublishOn <= now && p.PublishOn > o.PublishOn))
                .OrderBy(o => o.Url);
        }

        private RetrievePageResult GetPageByNode(IUnitOfWork unitOfWork, ISiteContext siteContext, Guid? nodeId, string url)
        {
            // Starts as NotFound and is returned unchanged when there is no node or no published
            // version.
            var result = new RetrievePageResult { StatusCode = HttpStatusCode.NotFound };
            if (nodeId == null)
            {
                return result;
            }

            var now = DateTimeProvider.Current.Now;
            // The default variant wins over the others. Within that, the latest version with
            // PublishOn <= now is chosen. A non-default variant is used only when the node has no
            // published default variant.
            var value = unitOfWork.GetRepository<PageVersion>().GetTableAsNoTracking()
                .Where(o => o.Page.NodeId == nodeId && o.PublishOn <= now)
                .OrderByDescending(o => o.Page.IsDefaultVariant)
                .ThenByDescending(o => o.PublishOn)
                .Select(o => o.Value)
                .FirstOrDefault();
            if (value == null)
            {
                return result;
            }

            var page = JsonConvert.DeserializeObject<PageModel>(value);
            // The deserialized page is passed to the filters, so they can decide from its content.
            var filterResult = this.navigationFilterService.ApplyFilters(page.Type, new NavigationFilterParameter
            {
                SiteContext = siteContext,
                Url = url,
                Type = NavigationFilterType.RetrievingPage,
                Page = page
            });
            // A null filter result is treated like OK. Any other status stops here, and Page is
            // left unset.
            if (filterResult != null && filterResult.StatusCode != HttpStatusCode.OK)
            {
                result.StatusCode = filterResult.StatusCode;
                result.RedirectTo = filterResult.RedirectTo;
                result.AuthorizationFailed = filterResult.AuthorizationFailed;
                result.RequiresAuthorization = filterResult.AuthorizationFailed;
                return result;
            }

            result.Page = page;
            result.StatusCode = HttpStatusCode.OK;
            // Alternate URLs are looked up only for pages that are shown.
            result.AlternateLanguageUrls = this.GetAlternateLanguageUrls(unitOfWork, siteContext, nodeId.Value);
            return result;
        }

        private Dictionary<string, string> GetAlternateLanguageUrls(IUnitOfWork unitOfWork, ISiteContext siteContext, Guid nodeId)
        {
            var now = DateTimeProvider.Current.Now;
            var websiteId = siteContext.WebsiteDto.Id;
            // Covers every language of the website. Rows are sorted newest-first before grouping,
            // so First() per language is the latest already-published address. The key is the
            // language id as a string.
            return unitOfWork.GetRepository<PageUrl>().GetTableAsNoTracking()
                .Where(o => o.NodeId == nodeId && o.WebsiteId == websiteId && o.PublishOn <= now)
                .OrderByDescending(o => o.PublishOn)
                .ToList()
                .GroupBy(o => o.LanguageId)
                .ToDictionary(o => o.Key.ToString(), o => o.First().Url);
        }
    }
}
