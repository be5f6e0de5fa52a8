/*
 * Manages the content-page lifecycle: staging, saving and restoring pages, reordering them,
 * publishing them with optional scheduled rollbacks, switching the default variant, and building
 * version-history queries. A node groups one or more pages, which are its variants. Each page's
 * content is stored as a PageModel serialized to JSON in PageVersion.Value, and a version with a
 * null PublishOn is the working draft. After writing versions, the writers refresh the PageState
 * projection through the page state service and recompute URLs through the URL service. The caller
 * supplies the unit of work; methods that open a transaction on it roll back and rethrow on any
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Jalnotec.Common.Helpers;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories;
using Jalnotec.Spire.Models;
using Newtonsoft.Json;
using HttpContextProvider = Jalnotec.Common.HttpUtilities.HttpContextProvider;

namespace Jalnotec.Spire.Services
{
    /// <summary>
    /// Combines the injected state, URL, variant, permission, duplicate-URL and cookie services
    /// with direct repository work, so a single call keeps Node, Page, PageVersion and PageState
    /// rows in step.
    /// </summary>
    public class PageService : IPageService, IDependency
    {
        private IPageStateService _pageStateService;
        private IPageUrlService _pageUrlService;
        private IVariantService _variantService;
        /// <summary>
        /// Read once per publish or rollback step; CanPublishContent decides whether versions get a
        /// publish date or are only flagged as waiting for approval.
        /// </summary>
        private IPermissionsService _permissionssService;
        private IDuplicateUrlService _duplicateUrlService;
        /// <summary>
        /// Used only to read the "cms_IsMobileApp" cookie when listing unpublished pages.
        /// </summary>
        private readonly ICookieManager _cookieManager;

        public PageService(IPageStateService pageStateService, IPageUrlService pageUrlService,
            IVariantService variantService,
            IPermissionsService permissionsService, IDuplicateUrlService duplicateUrlService, ICookieManager cookieManager)
        {
            this._pageStateService = pageStateService;
            this._pageUrlService = pageUrlService;
            this._variantService = variantService;
            this._permissionssService = permissionsService;
            this._duplicateUrlService = duplicateUrlService;
            this._cookieManager = cookieManager;
        }

        /// <summary>
        /// SavePage calls this before opening its transaction. AddPage calls the private finder
        /// directly, with the same rules.
        /// </summary>
        public bool NameInUse(IUnitOfWork unitOfWork, PageModel pageModel, bool isVariant)
        {
            return FindExistingNodeIdByName(unitOfWork, pageModel, isVariant).HasValue;
        }

        /// <summary>
        /// Returns the NodeId of a conflicting page, or null when there is none. A VariantRootPage
        /// never conflicts. A non-variant is checked against other PageState rows of the same
        /// website with the same Name. A layout only conflicts with other layouts, but any other
        /// type conflicts with every type. For example, saving a layout "Main" ignores a content
        /// page "Main", while saving that content page finds the layout. A variant is checked only
        /// against the node's other non-shared pages with the same VariantName.
        /// </summary>
        private static Guid? FindExistingNodeIdByName(IUnitOfWork unitOfWork, PageModel pageModel, bool isVariant)
        {
            if (pageModel.Type == "VariantRootPage") {
                return null;
            }
            
            if (!isVariant)
            {
                bool isLayout = pageModel.Type == "Layout";
                
                return unitOfWork.GetRepository<PageState>()
                    .GetTableAsNoTracking().Where(
                        pageState =>
                            pageState.PageId != pageModel.Id && pageState.WebsiteId == pageModel.WebsiteId &&
                            pageState.Name == pageModel.Name &&
                            (!isLayout || pageState.Type == "Layout"))
                    .Select(page => (Guid?)page.NodeId).FirstOrDefault();
            }

            return unitOfWork.GetRepository<Page>()
                .GetTableAsNoTracking().Where(page =>
                    page.NodeId == pageModel.NodeId && page.Id != pageModel.Id &&
                    !page.IsShared && page.VariantName == pageModel.VariantName).Select(page => (Guid?)page.NodeId)
                .FirstOrDefault();
        }

        /// <summary>
        /// Writes the page model as the page's draft, or as a published version for layouts or when
        /// publishOn is given. It creates the node and page on first save, or a variant when the
        /// node exists without this page id. The checks only run when skipErrors is exactly false,
        /// so passing null skips them just as true does. Name and URL checks run before the
        /// transaction opens, so those early returns need no rollback.
        /// </summary>
        public SavePageResult SavePage(IUnitOfWork unitOfWork, PageModel pageModel, bool isVariant,
            DateTimeOffset? publishOn = null, bool? skipErrors = false)
        {
            if (this.NameInUse(unitOfWork, pageModel, isVariant) && skipErrors == false)
            {
                return SavePageResult.DuplicateName;
            }

            if (this._duplicateUrlService.HasDuplicateUrl(unitOfWork, pageModel) && skipErrors == false)
            {
                return SavePageResult.DuplicateUrl;
            }

            PageModel? lastPageModel = null;

            unitOfWork.BeginTransaction();

            try
            {
                Guid pageId = pageModel.Id;

                Guid nodeId = pageModel.NodeId;
                // Taken from GeneralFields["allowedForPageType"] via ToString, or an empty string
                // when the key or the whole dictionary is absent.
                string allowedForPageType = pageModel.GeneralFields != null &&
                                            pageModel.GeneralFields.TryGetValue("allowedForPageType", out var allowed)
                    ? allowed.ToString()
                    : string.Empty;

                IRepository<Node> nodeRepository = unitOfWork.GetRepository<Node>();

                Node? node = nodeRepository.Get(nodeId);

                // First save of a node. Any PageTemporary row staged by AddPage under the same
                // page id is removed, because the real node and page replace it.
                if (node == null)
                {
                    IRepository<PageTemporary> pageTemporaryRepository = unitOfWork.GetRepository<PageTemporary>();

                    PageTemporary? pageTemporary = pageTemporaryRepository.GetTable().FirstOrDefault(o => o.Id == pageId);

                    if (pageTemporary != null)
                    {
                        pageTemporaryRepository.Delete(pageTemporary);
                    }

                    node = nodeRepository.Create();
                    node.Id = nodeId;
                    node.Type = pageModel.Type;
                    // Guid.Empty from the model means a root node, stored as a null parent.
                    node.ParentId = pageModel.ParentId == Guid.Empty ? null : pageModel.ParentId;
                    node.WebsiteId = pageModel.WebsiteId;
                    // The new node is appended after its siblings in the same website. With
                    // sibling orders 1, 2 and 5 it gets 6; with no siblings Max yields null, so it
                    // gets 0 + 1 = 1.
                    node.SortOrder = (nodeRepository.GetTableAsNoTracking()
                        .Where(o => ((Guid?)o.ParentId) == pageModel.ParentId && o.WebsiteId == pageModel.WebsiteId)
                        .Max(o => (int?)o.SortOrder) ?? 0) + 1;

                    Page page = unitOfWork.GetRepository<Page>().Create();
                    node.Pages.Add(page);
                    page.Id = pageId;
                    page.NodeId = node.Id;
                    page.Node = node;
                    page.IsDefaultVariant = true;
                    page.LayoutPageId = pageModel.LayoutPageId;
                    page.AllowedForPageType = allowedForPageType;

                    nodeRepository.Insert(node);
                }
                else if (node.Pages.All(o => o.Id != pageId))
                {
                    this._variantService.CreateVariant(unitOfWork, node, pageModel);
                }
                else
                {
                    // Existing page: only the variant name (null stored as empty) and the allowed
                    // page type are updated here. Content goes into the version below.
                    Page page = node.Pages.First(o => o.Id == pageId);
                    page.VariantName = pageModel.VariantName ?? string.Empty;
                    page.AllowedForPageType = allowedForPageType;
                }

                IRepository<PageVersion> pageVersionRepository = unitOfWork.GetRepository<PageVersion>();

                // Read before the version is overwritten, so the old urlSegment and title can be
                // compared later. Ordering treats a null PublishOn as MaxValue, so an existing
                // draft wins over published versions; otherwise the latest published value is
                // used.
                var lastPageModelString = pageVersionRepository.GetTableAsNoTracking()
                    .Where(o => o.PageId == pageId && o.Page.Node.WebsiteId == pageModel.WebsiteId)
                    .OrderByDescending(o => o.PublishOn ?? DateTimeOffset.MaxValue).Select(o => o.Value)
                    .FirstOrDefault();

                bool isLayout = pageModel.Type == "Layout";

                // Trims duplicate drafts first, so the lookup below finds at most one draft to
                // overwrite.
                CleanBadData(pageModel, pageVersionRepository, unitOfWork);

                // Normally finds the draft. For layouts the PublishOn test is dropped, so any
                // version of the page matches and is rewritten in place rather than adding
                // history.
                PageVersion? pageVersion = pageVersionRepository.GetTable()
                    .FirstOrDefault(o => o.PageId == pageId && (o.PublishOn == null || isLayout) &&
                                         o.Page.Node.WebsiteId == pageModel.WebsiteId);

                if (pageVersion == null)
                {
                    pageVersion = pageVersionRepository.Create();
                    // Taken from node.Pages rather than the database, because on first save the
                    // page exists only in memory until Save.
                    Page page = node.Pages.First(o => o.Id == pageId);
                    pageVersion.Page = page;
                    page.PageVersions.Add(pageVersion);

                    pageVersionRepository.Insert(pageVersion);
                }

                // Layouts publish immediately unless a date was given; other types keep a null
                // PublishOn and stay drafts.
                if (isLayout && !publishOn.HasValue)
                {
                    publishOn = DateTimeOffset.Now;
                }

                pageVersion.PublishOn = publishOn;

                // Falls back to "Unknown" when there is no HTTP context or authenticated user, for
                // example in background work.
                pageVersion.PublishedBy = HttpContextProvider.Current.HttpContext?.User?.Identity?.Name ?? "Unknown";
                pageVersion.Value = JsonConvert.SerializeObject(pageModel);
                pageVersion.Page.TemplateHash = pageModel.TemplateHash ?? string.Empty;

                // Flushes the new version inside the transaction before the state refresh and URL
                // work below use the same unit of work.
                unitOfWork.Save();

                this._pageStateService.Update(unitOfWork, pageId, null, null);

                // A blank string means the page had no earlier version, so lastPageModel stays
                // null and URLs are always recomputed.
                lastPageModel = lastPageModelString.IsBlank()
                    ? null
                    : JsonConvert.DeserializeObject<PageModel>(lastPageModelString);

                // URLs are rebuilt on first save or when the urlSegment or title translations
                // change. Variants never trigger this. If the rebuilt URLs now clash, the whole
                // save, including the version just written, is rolled back.
                if (lastPageModel == null || PropertyIsUpdated("urlSegment") || PropertyIsUpdated("title"))
                {
                    if (!isVariant)
                    {
                        this._pageUrlService.UpdateUrls(unitOfWork, nodeId);

                        if (this._duplicateUrlService.HasDuplicateUrl(unitOfWork, pageModel) &&
                            skipErrors == false)
                        {
                            unitOfWork.RollbackTransaction();
                            return SavePageResult.DuplicateUrl;
                        }
                    }
                }

                unitOfWork.CommitTransaction();
            }
            catch
            {
                unitOfWork.RollbackTransaction();
                throw;
            }

            return SavePageResult.Successful;

            // Compares one translatable field between the new model and the previous version by
            // its JSON text. It is true only when both models contain the key and the JSON
            // differs, so adding or removing the key does not count as a change. It is only
            // reached after lastPageModel is known to be non-null.
            bool PropertyIsUpdated(string propertyName)
            {
                return pageModel.TranslatableFields.TryGetValue(propertyName, out var first)
                    && lastPageModel.TranslatableFields.TryGetValue(propertyName, out var last)
                    && JsonConvert.SerializeObject(first) != JsonConvert.SerializeObject(last);
            }
        }

        /// <summary>
        /// Replaces a node's pages with one freshly published default page built from the model.
        /// The node is looked up by website and Type, not by id, and the first match is used. With
        /// no match, it falls back to SavePage, publishing now with all duplicate checks skipped;
        /// that call manages its own transaction.
        /// </summary>
        public void RestorePage(IUnitOfWork unitOfWork, PageModel pageModel)
        {
            try
            {
                IRepository<Node> nodeRepository = unitOfWork.GetRepository<Node>();

                Node? node = nodeRepository.GetTable().FirstOrDefault(o => o.WebsiteId == pageModel.WebsiteId && o.Type == pageModel.Type);

                if (node == null)
                {
                    this.SavePage(unitOfWork, pageModel, false, DateTimeOffset.Now, true);
                    return;
                }

                unitOfWork.BeginTransaction();
                // All PageState rows and then all Page rows of the node are deleted in batches of
                // 3000. That removes every variant, not only the one being restored.
                unitOfWork.GetRepository<PageState>().BatchDelete(o => o.NodeId == node.Id, 3000);

                IRepository<Page> pageRepository = unitOfWork.GetRepository<Page>();
                pageRepository.BatchDelete(o => o.NodeId == node.Id, 3000);

                Page page = pageRepository.Create();
                node.Pages.Add(page);
                page.NodeId = node.Id;
                page.Node = node;
                page.IsDefaultVariant = true;
                page.LayoutPageId = pageModel.LayoutPageId;
                // Same rule as in SavePage: an empty string when the field is missing.
                page.AllowedForPageType = pageModel.GeneralFields != null &&
                                          pageModel.GeneralFields.TryGetValue("allowedForPageType", out var allowed)
                    ? allowed.ToString()
                    : string.Empty;

                IRepository<PageVersion> pageVersionRepository = unitOfWork.GetRepository<PageVersion>();

                // Runs with the model's old page id, so it only trims drafts still linked to that
                // id.
                CleanBadData(pageModel, pageVersionRepository, unitOfWork);

                PageVersion pageVersion = pageVersionRepository.Create();
                pageVersion.Page = page;
                page.PageVersions.Add(pageVersion);
                pageVersionRepository.Insert(pageVersion);
                pageVersion.PublishOn = DateTimeOffset.Now;

                pageVersion.PublishedBy = HttpContextProvider.Current.HttpContext?.User?.Identity?.Name ?? "Unknown";

                // Widgets attached directly to the old page id are re-pointed to the new page.
                // Widgets nested under other widgets keep their parent ids.
                foreach (var widgetModel in pageModel.Widgets)
                {
                    if (widgetModel.ParentId == pageModel.Id)
                    {
                        widgetModel.ParentId = page.Id;
                    }
                }

                // The model's ids are rewritten before serializing, so the stored JSON matches the
                // new page and the existing node.
                pageModel.Id = page.Id;
                pageModel.NodeId = node.Id;
                pageVersion.Value = JsonConvert.SerializeObject(pageModel);
                pageVersion.Page.TemplateHash = pageModel.TemplateHash ?? string.Empty;

                unitOfWork.Save();

                this._pageStateService.Update(unitOfWork, pageModel.Id, null, null);

                this._pageUrlService.UpdateUrls(unitOfWork, node.Id);

                unitOfWork.CommitTransaction();
            }
            catch
            {
                unitOfWork.RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// Keeps only the newest draft by CreatedOn for the page in this website and deletes the
        /// rest. For example, three drafts leave one and delete two. It saves only when something
        /// was deleted; with zero or one draft it does nothing.
        /// </summary>
        private static void CleanBadData(PageModel pageModel, IRepository<PageVersion> pageVersionRepository,
            IUnitOfWork unitOfWork)
        {
            var badPageVersions = pageVersionRepository.GetTable().Where(o => o.PageId == pageModel.Id && o.PublishOn == null && o.Page.Node.WebsiteId == pageModel.WebsiteId)
                .OrderByDescending(o => o.CreatedOn).ToList();

            if (badPageVersions.Count > 1)
            {
                foreach (PageVersion badPageVersion in badPageVersions.Skip(1))
                {
                    pageVersionRepository.Delete(badPageVersion);
                }

                unitOfWork.Save();
            }
        }
        /// <summary>
        /// Applies a batch of new sort orders and parents. If any entry is a variant, the whole
        /// batch is treated as variants: Node rows are left alone and URLs are not rebuilt. Updates
        /// go through raw SQL inside the unit of work's transaction. Returns false, after rolling
        /// back, when the URL service reports failure.
        /// </summary>
        public bool SaveReorderPages(IUnitOfWork unitOfWork, ISiteContext siteContext, PageReorderModel[] pages)
        {
            bool isVariant = pages.Any(o => o.IsVariant);

            unitOfWork.BeginTransaction();

            try
            {
                foreach (var page in pages)
                {
                    if (!isVariant)
                    {
                        // In each entry, Id is the node id and PageId the page id, as the
                        // parameter names of both statements show.
                        var nodeParameters = new Collection<IDbDataParameter>
                        {
                           new SqlParameter("sortOrder", page.SortOrder),
                           new SqlParameter("parentId", page.ParentId),
                           new SqlParameter("id", page.Id),
                        };
                        unitOfWork.DataProvider.SqlExecuteNonQuery(
                            "UPDATE [content].Node SET SortOrder = @sortOrder, ParentId = @parentId WHERE Id = @id",
                            nodeParameters);
                    }

                    var pageParameters = new Collection<IDbDataParameter>
                   {
                       new SqlParameter("sortOrder", page.SortOrder),
                       new SqlParameter("parentNodeId", page.ParentId),
                       new SqlParameter("nodeId", page.Id),
                       new SqlParameter("pageId", page.PageId)
                   };
                    // The parent changes for every PageState row of the node, since all its
                    // variants share it. The sort order changes only on the row for this page.
                    unitOfWork.DataProvider.SqlExecuteNonQuery(
                     @"UPDATE [content].PageState SET ParentNodeId = @parentNodeId WHERE NodeId = @nodeId
                           UPDATE [content].PageState SET SortOrder = @sortOrder
                            WHERE NodeId = @nodeId AND PageId = @pageId", pageParameters);
                }

                if (!isVariant)
                {
                    // URLs are recomputed from the website's home node, covering the whole site
                    // tree, since moves can change many paths at once.
                    Guid homeNodeId = unitOfWork.GetTypedRepository<PageRepository>().GetHomeNodeId(siteContext.WebsiteDto.Id);

                    if (!_pageUrlService.UpdateUrls(unitOfWork, homeNodeId))
                    {
                        unitOfWork.RollbackTransaction();
                        return false;
                    }
                }

                unitOfWork.Save();
                unitOfWork.CommitTransaction();

                return true;
            }
            catch
            {
                unitOfWork.RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// Stages a new page as JSON in PageTemporary without creating a node. It returns false on
        /// a name conflict, using the same rules as NameInUse. The first SavePage for this page id
        /// later deletes the staged row. No URL check or transaction is used here.
        /// </summary>
        public bool AddPage(IUnitOfWork unitOfWork, PageModel pageModel, bool isVariant)
        {
            if (FindExistingNodeIdByName(unitOfWork, pageModel, isVariant).HasValue)
            {
                return false;
            }

            IRepository<PageTemporary> pageTemporaryRepository = unitOfWork.GetRepository<PageTemporary>();

            PageTemporary pageTemporary = new PageTemporary()
            {
                Id = pageModel.Id,
                Value = JsonConvert.SerializeObject(pageModel)
            };

            pageTemporaryRepository.Insert(pageTemporary);

            unitOfWork.Save();

            return true;
        }

        /// <summary>
        /// Makes one page the default variant of its node. The flag is cleared on every PageState
        /// of the node and on its Page, then set on the target, so exactly one pair ends up marked.
        /// Throws ArgumentException when the page has no PageState row.
        /// </summary>
        public void MakeDefaultVariant(IUnitOfWork unitOfWork, Guid pageId)
        {
            var pageStates = unitOfWork.GetRepository<PageState>().GetTable().Include(o => o.Page);
            var currentPageState = pageStates.FirstOrDefault(o => o.PageId == pageId);

            if (currentPageState == null)
            {
                throw new ArgumentException("Page with provided id does not exist", nameof(pageId));
            }

            foreach (var ps in pageStates.Where(o => o.NodeId == currentPageState.NodeId))
            {
                ps.IsDefaultVariant = false;
                ps.Page.IsDefaultVariant = false;
            }

            currentPageState.IsDefaultVariant = true;
            currentPageState.Page.IsDefaultVariant = true;


            unitOfWork.Save();
        }
        /// <summary>
        /// Publishes the drafts and future-dated versions of the requested pages, or, without
        /// CanPublishContent, flags them as waiting for approval. The steps, in order, are:
        /// rollback versions, merging each draft into the last published content, one Save, then
        /// per page the state refresh, the URL rebuild and the shared-field publish. Any exception
        /// rolls back the whole batch and returns the recorded errors, keeping the first per page.
        /// Duplicate page ids in the request make ToDictionary throw, which returns with no error
        /// entries.
        /// </summary>
        public PublishResultModel PublishPages(IUnitOfWork unitOfWork, PublishPageModel publishInfo)
        {
            var publishedOn = publishInfo.FuturePublish ? publishInfo.PublishOn : DateTimeOffset.Now;

            unitOfWork.BeginTransaction();
            List<PublishPageErrorInfo>? errors = new List<PublishPageErrorInfo>();
            try
            {
                var now = DateTimeProvider.Current.Now;

                var pageIds = publishInfo.Pages.Select(o => o.PageId);

                var pageVersionRepository = unitOfWork.GetRepository<PageVersion>();

                // Versions still to publish: drafts (null PublishOn) or ones scheduled after now.
                var unpublishedPageVersionsQuery = pageVersionRepository.GetTable()
                    .Where(o => o.PublishOn == null || o.PublishOn > now).WhereContains(o => o.PageId, pageIds);

                var unpublishedPageVersions = unpublishedPageVersionsQuery.ToList();

                // Finds, per page, the newest PublishOn strictly before now. The join below
                // fetches that version's Value, and if two versions share the timestamp the first
                // is used.
                var latestPublishedOn = pageVersionRepository.GetTable()
                    .Where(o => o.PublishOn != null && o.PublishOn < now)
                    .WhereContains(o => o.PageId, publishInfo.Pages.Select(o => o.PageId))
                    .GroupBy(o => o.PageId)
                    .Select(o => new { PageId = o.Key, PublishOn = o.Max(p => p.PublishOn) });

                var publishedPageVersions = pageVersionRepository.GetTable().Join(
                        latestPublishedOn, o => new { o.PageId, o.PublishOn },
                        o => o, (pv, limiter) => pv).GroupBy(o => o.PageId).ToDictionary(o => o.Key,
                        o => o.First().Value);

                var pageContents = publishInfo.Pages.ToDictionary(page => page.PageId, page => page.Contexts);

                foreach (var unpublishedPageVersionGroup in unpublishedPageVersions.GroupBy(o => o.PageId))
                {
                    try
                    {
                        // Each page's group goes to the rollback step before its drafts are
                        // changed, so a new rollback snapshot copies the content that is live now.
                        CreateRollbackPageVersion(unitOfWork, publishInfo, unpublishedPageVersionGroup.ToArray());
                    }
                    catch (Exception ex)
                    {
                        errors.Add(new PublishPageErrorInfo { PageId = unpublishedPageVersionGroup.Key, ErrorMessage = ex.Message });
                        throw;
                    }
                }

                var canPublish = this._permissionssService.GetPermissions().CanPublishContent;
                foreach (var unpublishedPageVersion in unpublishedPageVersions.Where(o => !o.IsRollback))
                {
                    try
                    {
                        if (canPublish)
                        {
                            unpublishedPageVersion.PublishOn = publishedOn;
                            unpublishedPageVersion.PublishedBy = HttpContextProvider.Current.HttpContext?.User?.Identity?.Name ?? "Unknown";
                        }

                        unpublishedPageVersion.IsWaitingForApproval = !canPublish;

                        // The published content is updated with the draft for the requested
                        // contexts only, or built fresh from the draft when the page was never
                        // published. The version then holds the merged JSON.
                        var unpublishedPageModel =
                            JsonConvert.DeserializeObject<PageModel>(unpublishedPageVersion.Value);

                        var contexts = pageContents[unpublishedPageVersion.PageId];

                        var unpublishedValue = unpublishedPageVersion.Value;

                        PageModel publishedPageModel;

                        if (publishedPageVersions.TryGetValue(unpublishedPageVersion.PageId, out var publishedValue))
                        {
                            publishedPageModel = JsonConvert.DeserializeObject<PageModel>(publishedValue);
                            publishedPageModel.UpdateFrom(unpublishedPageModel, contexts);
                        }
                        else
                        {
                            publishedPageModel = new PageModel();
                            publishedPageModel.BuildFrom(unpublishedPageModel, contexts);
                        }

                        unpublishedPageVersion.Value = JsonConvert.SerializeObject(publishedPageModel);

                        // When merging changed the JSON, the original draft text is kept as a new
                        // version with no publish date. Content outside the chosen contexts
                        // therefore remains as a draft.
                        if (unpublishedValue != unpublishedPageVersion.Value)
                        {
                            var newedUnpublishedPageVersion = pageVersionRepository.Create();
                            newedUnpublishedPageVersion.PageId = unpublishedPageVersion.PageId;
                            newedUnpublishedPageVersion.Value = unpublishedValue;
                            pageVersionRepository.Insert(newedUnpublishedPageVersion);
                        }
                    }
                    catch (Exception ex)
                    {
                        errors.Add(new PublishPageErrorInfo { PageId = unpublishedPageVersion.PageId, ErrorMessage = ex.Message });
                        throw;
                    }
                }
                // Runs against the database before Save, so it returns the same rows as the first
                // list, reduced to distinct page and node pairs.
                var ids = unpublishedPageVersionsQuery.Select(o => new
                {
                    o.PageId,
                    o.Page.NodeId
                }).Distinct().ToList();

                unitOfWork.Save();

                // Each inner catch records the failing page id and rethrows, so the outer catch
                // still rolls back everything.
                foreach (var id in ids)
                {
                    try
                    {
                        this._pageStateService.Update(unitOfWork, id.PageId, pageContents[id.PageId],
                            publishInfo);
                    }
                    catch (Exception ex)
                    {
                        errors.Add(new PublishPageErrorInfo { PageId = id.PageId, ErrorMessage = ex.Message });
                        throw;
                    }
                }

                foreach (var id in ids)
                {
                    try
                    {
                        _pageUrlService.UpdateUrls(unitOfWork, id.NodeId);
                    }
                    catch (Exception ex)
                    {
                        errors.Add(new PublishPageErrorInfo { PageId = id.PageId, ErrorMessage = ex.Message });
                        throw;
                    }
                }

                foreach (var id in ids)
                {
                    try
                    {
                        this._variantService.PublishSharedFields(unitOfWork, id.NodeId, id.PageId);
                    }
                    catch (Exception ex)
                    {
                        errors.Add(new PublishPageErrorInfo { PageId = id.PageId, ErrorMessage = ex.Message });
                        throw;
                    }
                }

                unitOfWork.Save();
                unitOfWork.CommitTransaction();
            }
            catch (Exception ex)
            {
                unitOfWork.RollbackTransaction();
                LogHelper.For(this).Error(ex);
                // Keeps only the first error per page id; pages whose work succeeded before the
                // failure are not listed.
                return new PublishResultModel { ErrorInfos = errors.GroupBy(o => o.PageId).Select(o => o.First()).ToArray() };
            }

            PublishResultModel? publishResult = new PublishResultModel { Success = true };

            return publishResult;
        }

        /// <summary>
        /// Handles rollback versions for one page's group of unpublished versions. If the group
        /// already has rollback versions, they are rescheduled to RollbackOn, or flagged for
        /// approval without permission, or deleted when RollbackOn is null. With no rollback yet
        /// and a RollbackOn given, the page's version sorted first by PublishOn among drafts and
        /// those before now is copied into a new IsRollback version. A page with no such version
        /// gets none. An empty group returns before any save.
        /// </summary>
        private void CreateRollbackPageVersion(IUnitOfWork unitOfWork, PublishPageModel publishInfo,
                ICollection<PageVersion> pagesToPublish)
            {
            if (!pagesToPublish.Any())
            {
                return;
            }

            var repository = unitOfWork.GetRepository<PageVersion>();
            var existingRollBacks = pagesToPublish.Where(o => o.IsRollback).ToArray();

            var canPublish = this._permissionssService.GetPermissions().CanPublishContent;

            if (existingRollBacks.Any())
            {
                foreach (var page in existingRollBacks)
                {
                    if (publishInfo.RollbackOn != null)
                    {
                        if (canPublish)
                        {
                            page.PublishOn = publishInfo.RollbackOn;
                            page.PublishedBy = HttpContextProvider.Current.HttpContext?.User?.Identity?.Name ?? "Unknown";
                        }

                        page.IsWaitingForApproval = !canPublish;
                    }
                    else
                    {
                        repository.Delete(page);
                    }
                }
            }
            else if (publishInfo.RollbackOn != null)
            {
                var now = DateTimeProvider.Current.Now;
                var publisedpageIds = pagesToPublish.Where(o => !o.IsRollback).Select(o => o.PageId).Distinct().ToArray();
                var publishedpageVersions = repository.GetTableAsNoTracking().WhereContains(o => o.PageId, publisedpageIds)
                                                      .Where(o => o.PublishOn == null || o.PublishOn < now).GroupBy(o => o.PageId)
                                                      .ToDictionary(o => o.Key, o => o.OrderByDescending(p => p.PublishOn).First());
                foreach (var publishedpageId in publisedpageIds)
                {
                    if (publishedpageVersions.TryGetValue(publishedpageId, out var publishedpageVersion))
                    {
                        var newedRollBack = repository.Create();
                        newedRollBack.PageId = publishedpageId;
                        newedRollBack.IsRollback = true;

                        if (canPublish)
                        {
                            newedRollBack.PublishOn = publishInfo.RollbackOn;
                            newedRollBack.PublishedBy = HttpContextProvider.Current.HttpContext?.User?.Identity?.Name ?? "Unknown";
                        }

                        newedRollBack.IsWaitingForApproval = !canPublish;
                        newedRollBack.Value = publishedpageVersion.Value;

                        repository.Insert(newedRollBack);
                    }
                }
            }

            unitOfWork.Save();
        }

        /// <summary>
        /// A lazy query of the page's versions published up to now, newest first; the caller
        /// composes and runs it. Rows with a null PublishOn fail the comparison, so PublishOn.Value
        /// is only read on set values.
        /// </summary>
        public IQueryable<PageVersionInfoModel> PublishedPageVersionsQuery(Guid pageId, IUnitOfWork unitOfWork)
        {
            var now = DateTimeProvider.Current.Now;
            return unitOfWork.GetRepository<PageVersion>().GetTableAsNoTracking().OrderByDescending(o => o.PublishOn)
                .Where(o => o.PageId == pageId && o.PublishOn <= now).Select(o =>
                    new PageVersionInfoModel
                    {
                        VersionId = o.Id,
                        PublishOn = o.PublishOn.Value,
                        PublishedBy = o.PublishedBy,
                        ModifiedBy = o.ModifiedBy,
                        ModifiedOn = o.ModifiedOn
                    });
        }

        public IQueryable<PublishablePageInfoModel> UnpublishedPagesQuery(IUnitOfWork unitOfWork)
        {
            var now = DateTimeProvider.Current.Now;
            // The cookie splits the list: mobile-app sessions see only "Mobile/" page types, all
            // others see only non-mobile types.
            bool isMobileApp = this._cookieManager.Get("cms_IsMobileApp").EqualsIgnoreCase("true");

            var pageVersionQuery = unitOfWork.GetRepository<PageVersion>().GetTableAsNoTracking().OrderByDescending(o => o.PublishOn);
            // Lists page states with a page id and at least one context that is unpublished,
            // future-published or has a future rollback. Rows are grouped by node with the default
            // variant first. Within a row, contexts are ordered by language, device and persona.
            return unitOfWork.GetRepository<PageState>()
                .GetTableAsNoTracking().Where(o => o.PageId.HasValue && o.PageStateContexts
                    .Any(c => c.IsUnpublished || c.FuturePublishOn > now || c.RollbackOn > now) &&
                            ((isMobileApp && o.Type.StartsWith("Mobile/")) ||
                            (!isMobileApp && !o.Type.StartsWith("Mobile/"))))
                .OrderBy(o => o.NodeId)
                .ThenByDescending(o => o.IsDefaultVariant).Select(o =>
                    new PublishablePageInfoModel
                    {
                        PageId = o.PageId.Value,
                        Name = o.Name,
                        IsSharedContent = o.Type == "SharedContent",
                        IsVariant = o.IsVariant,
                        IsDefaultVariant = o.IsDefaultVariant,
                        UnpublishedContexts = o.PageStateContexts.Where(c =>
                            c.IsUnpublished || c.PublishOn > now || c.FuturePublishOn > now ||
                            c.RollbackOn > now)
                            .OrderBy(p => p.LanguageId).ThenBy(p => p.DeviceType).ThenBy(p => p.PersonaId)
                            .Select(c =>
                            new PublishablePageInfoContextModel
                            {
                                LanguageId = c.LanguageId,
                                PersonaId = c.PersonaId,
                                DeviceType = c.DeviceType,
                                ModifiedBy = c.ModifiedBy,
                                ModifiedOn = c.ModifiedOn,
                                PublishOn = c.PublishOn,
                                FuturePublishOn = c.FuturePublishOn,
                                RollbackOn = c.RollbackOn,
                                IsWaitingForApproval = c.IsWaitingForApproval
                            }),
                        Unpublished = pageVersionQuery.Where(pv =>
                                pv.PageId == o.PageId.Value && pv.PublishOn == null)
                            .Select(pv => new PageVersionInfoModel
                            {
                                VersionId = pv.Id,
                                ModifiedOn = pv.ModifiedOn,
                                ModifiedBy = pv.ModifiedBy,
                                PublishOn = null,
                                PublishedBy = string.Empty
                            }).FirstOrDefault(),
                        Published = pageVersionQuery.Where(pv =>
                                pv.PageId == o.PageId.Value && pv.PublishOn != null)
                            .Select(pv => new PageVersionInfoModel
                            {
                                VersionId = pv.Id,
                                ModifiedOn = pv.ModifiedOn,
                                ModifiedBy = pv.ModifiedBy,
                                PublishOn = pv.PublishOn,
                                PublishedBy = pv.PublishedBy
                            })
                            .FirstOrDefault()
                    });
        }

        /// <summary>
        /// Brings an older version back as the page's draft. It returns false when the version is
        /// missing or the page has any version scheduled after now. The newest draft by ModifiedOn
        /// is removed, and only that one. If the target is not the latest published version by
        /// ModifiedOn, its Value is copied into a new draft. Restoring the current version
        /// therefore only discards the draft. No transaction is opened here.
        /// </summary>
        public bool RestorePageVersion(IUnitOfWork unitOfWork, Guid pageVersionId)
        {
            var pageVersionRepository = unitOfWork.GetRepository<PageVersion>();
            var pageVersionToRestore = pageVersionRepository.GetTableAsNoTracking().Include(o => o.Page)
                .FirstOrDefault(o => o.Id == pageVersionId);

            if (pageVersionToRestore == null)
            {
                return false;
            }

            var now = DateTimeProvider.Current.Now;

            var pageHasFuturePublishVersion = pageVersionRepository.GetTable().FirstOrDefault(o =>
                o.PageId == pageVersionToRestore.PageId && o.PublishOn > now);

            if (pageHasFuturePublishVersion != null)
            {
                return false;
            }

            //get unpublished version or draft
            var draft = pageVersionRepository.GetTable().OrderByDescending(o => o.ModifiedOn)
                .FirstOrDefault(o =>
                    o.PageId == pageVersionToRestore.PageId && o.PublishOn == null);

            // Deleting the draft means any unsaved edits are lost before the restored copy is
            // added.
            if (draft != null)
            {
                pageVersionRepository.Delete(draft);
            }

            var currentVersion = pageVersionRepository.GetTable()
                .OrderByDescending(o => o.ModifiedOn)
                .FirstOrDefault(o => o.PageId == pageVersionToRestore.PageId && o.PublishOn != null);

            if (currentVersion != null && pageVersionToRestore.Id != currentVersion.Id)
            {
                var newedVersion = pageVersionRepository.Create();
                newedVersion.PageId = pageVersionToRestore.PageId;
                newedVersion.Value = pageVersionToRestore.Value;
                pageVersionRepository.Insert(newedVersion);
            }

            unitOfWork.Save();

            // Refreshes the PageState projection after Save so it reflects the new or removed
            // draft.
            _pageStateService.Update(unitOfWork, pageVersionToRestore.PageId, null, null);

            return true;
        }

    }
}
