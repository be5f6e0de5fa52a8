/*
 * Keeps one PageState row per page, with PageStateContext children that record for each language,
 * persona and device context the publish time, rollback time, approval flag and whether a draft
 * differs from the published version. Update reads a page's newest versions and deserializes their
 * JSON into PageModel objects. It compares the published field data with the draft, then creates,
 * updates or deletes contexts to match and saves once. RedoPageState clears the table and calls
 * Update from the root pages downward, so a parent's PageState exists before any child needs its
 * Path. Approval handling depends on the injected permissions service.
 */
namespace Jalnotec.Spire.Services
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Spire.Models;

    using Newtonsoft.Json;

    public class PageStateService : IPageStateService, IDependency
    {
        private IPermissionsService permissionsService;

        public PageStateService(IPermissionsService permissionsService)
        {
            this.permissionsService = permissionsService;
        }

        public void RedoPageState(IUnitOfWork unitOfWork)
        {
            // Every row is removed first, so each Update call below finds no PageState and builds
            // a new one.
            unitOfWork.DataProvider.SqlExecuteNonQuery("DELETE FROM [content].PageState");

            // Keys are parent node ids, with Guid.Empty for pages whose node has no parent. A node
            // with several pages adds one entry per page under the same NodeId.
            Dictionary<Guid, List<(Guid NodeId, Guid PageId)>> groups = new Dictionary<Guid, List<(Guid, Guid)>>();

            var pages = unitOfWork.GetRepository<Page>().GetTableAsNoTracking()
                .Select(o => new { o.Id, o.NodeId, o.Node.ParentId }).ToList()
                .GroupBy(o => o.ParentId ?? Guid.Empty);
            foreach (var group in pages)
            {
                groups[group.Key] = group.Select(o => (o.NodeId, o.Id)).ToList();
            }

            HashSet<Guid> updatedParents = new HashSet<Guid>();
            // Recurses depth-first, updating a page before its children. updatedParents stops a
            // parent's children from being processed twice. For example, if node N carries two
            // pages, both entries recurse into N and the second call returns at once.
            void UpdateNodesByParentId(Guid parentId)
            {
                if (!groups.TryGetValue(parentId, out List<(Guid NodeId, Guid PageId)> nodes) || updatedParents.Contains(parentId))
                {
                    return;
                }

                updatedParents.Add(parentId);
                foreach (var (nodeId, pageId) in nodes)
                {
                    this.Update(unitOfWork, pageId);
                    UpdateNodesByParentId(nodeId);
                }
            }

            // Root pages are grouped under Guid.Empty, so the walk starts there.
            UpdateNodesByParentId(Guid.Empty);
        }

        /// <summary>
        /// A null publishContexts updates every context. A non-null one limits the work to those
        /// contexts. It also marks them for approval when the user cannot publish, and publishInfo
        /// must then be supplied.
        /// </summary>
        public void Update(IUnitOfWork unitOfWork, Guid pageId, ICollection<ContentContextModel> publishContexts = null, PublishPageModel publishInfo = null) // publishContexts == null => publish all
        {
            var pageVersionRepository = unitOfWork.GetRepository<PageVersion>();
            var pageStateContextRepository = unitOfWork.GetRepository<PageStateContext>();
            var pageStateRepository = unitOfWork.GetRepository<PageState>();

            bool submitForApproval = publishContexts != null && !this.permissionsService.GetPermissions().CanPublishContent;
            // Unscheduled versions sort as DateTimeOffset.MaxValue, so drafts come first, then
            // versions by latest publish time, with CreatedOn breaking ties. Only the top three
            // are loaded.
            List<PageVersion> pages = pageVersionRepository.GetTable().Where(o => o.PageId == pageId).OrderByDescending(o => o.PublishOn ?? DateTimeOffset.MaxValue).ThenByDescending(o => o.CreatedOn).Take(3)
                .Include(o => o.Page).ThenInclude(p => p.Node)
                .ToList();
            var rollbackPage = pages.FirstOrDefault(o => o.IsRollback);
            var unpublishedPage = pages.FirstOrDefault(o => !o.PublishOn.HasValue && !o.IsRollback);
            // If drafts or rollbacks fill the top three, the newest published non-rollback version
            // is fetched with a second query.
            var publishedPage = pages.FirstOrDefault(o => o.PublishOn.HasValue && !o.IsRollback) ??
                                    pageVersionRepository.GetTable()
                                        .Where(o => o.PageId == pageId && o.PublishOn != null && !o.IsRollback)
                                        .OrderByDescending(o => o.PublishOn)
                                        .ThenByDescending(o => o.CreatedOn)
                                        .Include(o => o.Page).ThenInclude(p => p.Node)
                                        .FirstOrDefault();
            // At least one non-rollback version is required. Otherwise page is null and the lookup
            // below cannot run.
            var page = unpublishedPage ?? publishedPage;

            var pageState = pageStateRepository.GetTable().FirstOrDefault(o => o.PageId == page.PageId);
            bool isNew = false;
            if (pageState == null)
            {
                isNew = true;
                pageState = pageStateRepository.Create();
            }

            PageModel unpublishedPageModel = unpublishedPage == null ? null : JsonConvert.DeserializeObject<PageModel>(unpublishedPage.Value);
            PageModel publishedPageModel = publishedPage == null ? null : JsonConvert.DeserializeObject<PageModel>(publishedPage.Value);
            // The draft's name takes priority over the published name.
            pageState.Name = unpublishedPageModel != null ? unpublishedPageModel.Name : publishedPageModel.Name;
            pageState.IsDefaultVariant = page.Page.IsDefaultVariant;
            pageState.PageId = page.Page.Id;
            pageState.NodeId = page.Page.NodeId;
            pageState.ParentNodeId = page.Page.Node.ParentId;
            pageState.WebsiteId = page.Page.Node.WebsiteId;
            // SortOrder is copied only when the node has a single page, or when a new state is
            // created for a shared page whose node has exactly two pages.
            if (page.Page.Node.Pages.Count == 1 || (isNew && page.Page.IsShared && page.Page.Node.Pages.Count == 2))
            {
                pageState.SortOrder = page.Page.Node.SortOrder;
            }

            pageState.Type = page.Page.Node.Type;
            // Path lists ancestor node ids separated by commas. For a parent B whose path is "A",
            // the result is "A,B". For a parent at the root with path "", the result is ",B",
            // which is trimmed to "B".
            pageState.Path = page.Page.Node.ParentId == null ? string.Empty : GetParentPath(unitOfWork, page);
            if (isNew)
            {
                pageStateRepository.Insert(pageState);
            }

            // In a partial publish, the general context is picked only if its language, persona
            // and device (null device treated as empty) appear in publishContexts.
            var generalContext = pageState.PageStateContexts.FirstOrDefault(
                o => o.IsGeneralContext() && (publishContexts == null || publishContexts.Any(c => (c.DeviceType ?? string.Empty) == (o.DeviceType ?? string.Empty) && c.LanguageId == o.LanguageId && c.PersonaId == o.PersonaId)));
            // A missing general context is created only on a full update. It is added to both the
            // navigation collection and the repository.
            if (generalContext == null && publishContexts == null)
            {
                generalContext = pageStateContextRepository.Create();
                pageState.PageStateContexts.Add(generalContext);
                pageStateContextRepository.Insert(generalContext);
            }

            if (generalContext != null)
            {
                if (publishedPage != null)
                {
                    this.SetContextPublishDatetime(publishedPage, generalContext, submitForApproval, publishInfo);
                    generalContext.IsUnpublished = false;
                }

                // When there is no rollback version, any earlier rollback time is cleared.
                if (rollbackPage != null)
                {
                    this.SetContextPublishDatetime(rollbackPage, generalContext, submitForApproval, publishInfo);
                }
                else
                {
                    generalContext.RollbackOn = null;
                }

                if (submitForApproval)
                {
                    generalContext.IsWaitingForApproval = true;
                }
            }

            // Both models are flattened into per-field records. A null model gives an empty list.
            var previousFields = GetFieldData(publishedPageModel);
            var currentFields = GetFieldData(unpublishedPageModel);

            var fieldsWithDraftUpdated = new HashSet<ContentContextModel>();
            // Collects the contexts that have published fields and fall within the publish scope.
            // Repeats collapse only as far as ContentContextModel's equality allows.
            foreach (var publishedField in previousFields)
            {
                if (publishContexts != null && !publishContexts.Any(o =>
                        (o.DeviceType ?? string.Empty) == (publishedField.DeviceType ?? string.Empty) &&
                        o.LanguageId == publishedField.LanguageId &&
                        o.PersonaId == publishedField.PersonaId))
                {
                    continue;
                }

                fieldsWithDraftUpdated.Add(new ContentContextModel { DeviceType = publishedField.DeviceType ?? string.Empty, LanguageId = publishedField.LanguageId, PersonaId = publishedField.PersonaId });
            }

            var fieldsWithDraftChanged = new HashSet<ContentContextModel>();
            foreach (var unpublishedField in currentFields)
            {
                // A draft field counts as unchanged only if a published field matches its id,
                // name, language, persona and device. Its value must also serialize to the same
                // JSON, which compares values by content rather than by reference.
                if (previousFields.Any(o =>
                        o.Id == unpublishedField.Id &&
                        o.FieldName == unpublishedField.FieldName &&
                        o.LanguageId == unpublishedField.LanguageId &&
                        o.PersonaId == unpublishedField.PersonaId &&
                        o.DeviceType == unpublishedField.DeviceType &&
                        JsonConvert.SerializeObject(o.Value).Equals(JsonConvert.SerializeObject(unpublishedField.Value))))
                {
                    continue;
                }

                fieldsWithDraftChanged.Add(new ContentContextModel { DeviceType = unpublishedField.DeviceType ?? string.Empty, LanguageId = unpublishedField.LanguageId, PersonaId = unpublishedField.PersonaId });
            }

            // This snapshot is taken before ApplyContext can add contexts. The cleanup loop at the
            // end therefore only looks at contexts that existed beforehand.
            var possibleExistingContexts = new HashSet<ContentContextModel>(
                pageState.PageStateContexts.Select(o => new ContentContextModel { LanguageId = o.LanguageId, PersonaId = o.PersonaId, DeviceType = o.DeviceType ?? string.Empty }));

            bool hasUnpublishedGeneralChanges = false;
            // fieldsWithDraftUpdated is empty when publishedPage is null. So this action never
            // runs with a null published version.
            this.ApplyContext(pageState, pageStateContextRepository, fieldsWithDraftUpdated, context =>
            {
                if (rollbackPage != null)
                {
                    this.SetContextPublishDatetime(rollbackPage, context, submitForApproval, publishInfo);
                }
                else
                {
                    context.RollbackOn = null;
                }

                this.SetContextPublishDatetime(publishedPage, context, submitForApproval, publishInfo);
                context.IsUnpublished = false;
            });
            // This pass runs after the published pass. A context with both published fields and a
            // changed draft therefore ends with IsUnpublished set to true.
            this.ApplyContext(pageState, pageStateContextRepository, fieldsWithDraftChanged, context =>
            {
                context.IsUnpublished = true;
                if (publishedPage == null)
                {
                    context.PublishOn = null;
                    context.FuturePublishOn = null;
                }

                if (rollbackPage == null)
                {
                    context.RollbackOn = null;
                }

                if (context.IsGeneralContext())
                {
                    hasUnpublishedGeneralChanges = true;
                }

                // The approval flag is touched only when a publish time exists or the change is
                // submitted for approval.
                if (context.PublishOn.HasValue || submitForApproval)
                {
                    context.IsWaitingForApproval = submitForApproval;
                }
            });

            // The widget structure is compared by position. A different count, or any index whose
            // Id, Zone or ParentId differs, counts as a general change. Swapping two widgets is
            // enough.
            if (unpublishedPage != null)
            {
                var publishedWidgets = publishedPageModel?.Widgets ?? new List<WidgetModel>();
                var unpublishedWidgets = unpublishedPageModel?.Widgets ?? new List<WidgetModel>();
                if (publishedWidgets.Count != unpublishedWidgets.Count)
                {
                    hasUnpublishedGeneralChanges = true;
                }
                else
                {
                    for (var i = 0; i < publishedWidgets.Count; i++)
                    {
                        if (publishedWidgets[i].Id != unpublishedWidgets[i].Id ||
                            publishedWidgets[i].Zone != unpublishedWidgets[i].Zone ||
                            publishedWidgets[i].ParentId != unpublishedWidgets[i].ParentId)
                        {
                            hasUnpublishedGeneralChanges = true;
                            break;
                        }
                    }
                }

                if (generalContext != null)
                {
                    // This overrides the false set on the general context earlier. A general
                    // context flagged during ApplyContext stays unpublished, because that pass
                    // also set hasUnpublishedGeneralChanges.
                    generalContext.IsUnpublished = hasUnpublishedGeneralChanges;
                }
            }

            foreach (var context in possibleExistingContexts)
            {
                // Contexts with a null language, such as the general one, are never removed. Any
                // other context that is neither published nor drafted any longer is deleted.
                // Contexts outside a partial publish are left as they are.
                if (context.LanguageId == null || fieldsWithDraftChanged.Contains(context) || fieldsWithDraftUpdated.Contains(context) ||
                    (publishContexts != null && !publishContexts.Any(c => (c.DeviceType ?? string.Empty) == (context.DeviceType ?? string.Empty) && c.LanguageId == context.LanguageId && c.PersonaId == context.PersonaId)))
                {
                    continue;
                }

                // The match treats a null and an empty device type as equal, as ApplyContext does.
                var contextToRemove = pageState.PageStateContexts.FirstOrDefault(o =>
                    o.LanguageId == context.LanguageId &&
                    o.PersonaId == context.PersonaId &&
                    (o.DeviceType ?? string.Empty) == (context.DeviceType ?? string.Empty));
                pageStateContextRepository.Delete(contextToRemove);
            }

            // All inserts, edits and deletes made above are committed in this single save.
            unitOfWork.Save();
        }

        private static string GetParentPath(IUnitOfWork unitOfWork, PageVersion page)
        {
            // This throws when the parent node has no PageState yet. Callers must update parents
            // before children, as RedoPageState does.
            var parentPath = unitOfWork.GetRepository<PageState>().GetTable().Where(o => o.NodeId == page.Page.Node.ParentId).Select(o => o.Path).FirstOrDefault() ?? throw new Exception("There was no PageState for a node with the id of " + page.Page.Node.ParentId);
            return (parentPath + "," + page.Page.Node.ParentId).TrimStart(',');
        }

        /// <summary>
        /// With approval submission, the time comes from publishInfo. A future publish uses
        /// RollbackOn for a rollback version and PublishOn otherwise, and a non-future publish uses
        /// now. Without submission, the version's own PublishOn is used.
        /// </summary>
        private void SetContextPublishDatetime(PageVersion publishedPage, PageStateContext context, bool submitForApproval, PublishPageModel publishInfo)
        {
            DateTimeOffset now = DateTimeProvider.Current.Now;
            DateTimeOffset? publishOn = submitForApproval
                                            ? publishInfo.FuturePublish ? publishedPage.IsRollback ? publishInfo.RollbackOn : publishInfo.PublishOn : now
                                            : publishedPage.PublishOn;
            if (publishOn.HasValue)
            {
                // A future time is stored as pending, in RollbackOn for a rollback version and in
                // FuturePublishOn otherwise. PublishOn is left unchanged.
                if (publishOn > now)
                {
                    if (publishedPage.IsRollback)
                    {
                        context.RollbackOn = publishOn;
                    }
                    else
                    {
                        context.FuturePublishOn = publishOn;
                    }
                }
                else
                {
                    context.FuturePublishOn = null;
                    // FuturePublishOn was cleared on the previous line, so only the first two
                    // values matter here. For example, with an existing PublishOn of T1 and a new
                    // time T2 later than T1, PublishOn stays at T1.
                    context.PublishOn = new[] { publishOn.Value, context.PublishOn ?? DateTimeOffset.MaxValue, context.FuturePublishOn ?? DateTimeOffset.MaxValue }.Min();
                }
            }

            if (publishOn.HasValue || submitForApproval)
            {
                context.IsWaitingForApproval = submitForApproval;
            }
        }

        /// <summary>
        /// Page-level fields are added first, then each widget's fields in list order.
        /// </summary>
        private static IList<FieldData> GetFieldData(PageModel pageModel)
        {
            var result = new List<FieldData>();
            if (pageModel == null)
            {
                return result;
            }

            GetFieldData(pageModel, result);
            foreach (WidgetModel widgetModel in pageModel.Widgets)
            {
                GetFieldData(widgetModel, result);
            }

            return result;
        }

        /// <summary>
        /// General fields carry no context. Contextual fields get language, persona and device from
        /// their key. Translatable fields are keyed by language only.
        /// </summary>
        private static void GetFieldData(IContentModel contentItem, ICollection<FieldData> result)
        {
            foreach (var field in contentItem.GeneralFields)
            {
                result.Add(new FieldData { Id = contentItem.Id, FieldName = field.Key, Value = field.Value });
            }

            foreach (var field in contentItem.ContextualFields)
            {
                foreach (var fieldInstances in field.Value)
                {
                    var split = PageModel.SplitContextualId(fieldInstances.Key);
                    // DeviceType is stored as a string so it can be compared with the strings held
                    // in ContentContextModel and PageStateContext.
                    result.Add(new FieldData { Id = contentItem.Id, FieldName = field.Key, Value = fieldInstances.Value, LanguageId = split.LanguageId, PersonaId = split.PersonaId, DeviceType = split.DeviceType.ToString() });
                }
            }

            foreach (var field in contentItem.TranslatableFields)
            {
                foreach (var fieldInstances in field.Value)
                {
                    result.Add(new FieldData { Id = contentItem.Id, FieldName = field.Key, Value = fieldInstances.Value, LanguageId = fieldInstances.Key });
                }
            }
        }

        /// <summary>
        /// Finds or creates the context for each entry, then runs the action on it. A new context
        /// is added to both the collection and the repository, so later lookups in the same Update
        /// find it instead of creating a duplicate.
        /// </summary>
        private void ApplyContext(PageState pageState, IRepository<PageStateContext> pageStateContextRepository, IEnumerable<ContentContextModel> fields, Action<PageStateContext> action)
        {
            foreach (var context in fields)
            {
                var pageStateContext = pageState.PageStateContexts.FirstOrDefault(o =>
                    o.LanguageId == context.LanguageId &&
                    o.PersonaId == context.PersonaId &&
                    (o.DeviceType ?? string.Empty) == (context.DeviceType ?? string.Empty));
                if (pageStateContext == null)
                {
                    pageStateContext = pageStateContextRepository.Create();
                    pageStateContext.LanguageId = context.LanguageId;
                    pageStateContext.PersonaId = context.PersonaId;
                    pageStateContext.DeviceType = context.DeviceType ?? string.Empty;
                    pageState.PageStateContexts.Add(pageStateContext);
                    pageStateContextRepository.Insert(pageStateContext);
                }

                action(pageStateContext);
            }
        }

        /// <summary>
        /// Holds one field value with its owner id and context. It is used only to compare
        /// published and draft content.
        /// </summary>
        private class FieldData
        {
            public Guid Id { get; set; }

            public string FieldName { get; set; }

            public object Value { get; set; }

            public Guid? LanguageId { get; set; }

            public Guid? PersonaId { get; set; }

            public string DeviceType { get; set; }
        }
    }
}
