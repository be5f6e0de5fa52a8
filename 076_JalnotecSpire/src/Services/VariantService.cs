/*
 * Manages a node's page variants, where one shared page holds the root fields common to all
 * variants. CreateVariant adds a variant page, first building the shared page from the published
 * default variant if the node has none. DeleteVariant removes one variant, or every non-default
 * variant when given the shared page. Once one non-shared page remains, it folds the shared root
 * fields back into the default page and deletes the shared page. PublishSharedFields copies those
 * root fields from the shared page's newest version into the newest versions of the node's other
 * pages.
 */
namespace Jalnotec.Spire.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Spire.Models;
    using Newtonsoft.Json;

    public class VariantService : IVariantService, ISingletonLifetime, IDependency
    {
        /// <summary>
        /// General fields that live on the shared page and are copied onto other pages by
        /// DeleteVariant and PublishSharedFields, but only for keys the shared model actually
        /// contains.
        /// </summary>
        private static readonly string[] RootGeneralFields = new[] { "hideFromSearchEngines", "hideFromSiteSearch", "excludeFromNavigation", "excludeFromSignInRequired" };

        private static readonly string UrlSegment = "urlSegment";

        /// <summary>
        /// Translatable fields copied the same way; UrlSegment is also seeded from the default page
        /// when the shared page is created.
        /// </summary>
        private static readonly string[] RootTranslatableFields = new[] { "title", UrlSegment, "metaKeywords", "metaDescription" };

        /// <summary>
        /// Recomputes page state for the new shared page in CreateVariant and for the default page
        /// after the shared page is removed in DeleteVariant.
        /// </summary>
        private IPageStateService pageStateService;

        public VariantService(IPageStateService pageStateService)
        {
            this.pageStateService = pageStateService;
        }

        /// <summary>
        /// If the node has no shared page yet, it must have a default variant whose latest publish
        /// date is not in the future, or this throws before anything is inserted. The new variant
        /// page is inserted but not saved; the caller's unit of work commits it.
        /// </summary>
        public void CreateVariant(IUnitOfWork unitOfWork, Node node, PageModel pageModel)
        {
            var pageRepository = unitOfWork.GetRepository<Page>();
            var pageVersionRepository = unitOfWork.GetRepository<PageVersion>();
            var pageId = pageModel.Id;

            var sharedPage = node.Pages.FirstOrDefault(o => o.IsShared);
            if (sharedPage == null)
            {
                var defaultPage = node.Pages.FirstOrDefault(o => o.IsDefaultVariant);
                if (defaultPage == null)
                {
                    throw new ArgumentException($"There is no default variant found in provided node: {node.Id}", nameof(node));
                }

                // Takes the largest PublishOn, or FuturePublishOn when PublishOn is null, among
                // the default page's state contexts. Example: a past PublishOn and a
                // FuturePublishOn next week yield next week, which then fails the check below.
                var defaultPageState = unitOfWork.GetRepository<PageStateContext>().GetTableAsNoTracking().Where(o => o.PageState.PageId == defaultPage.Id && (o.PublishOn != null || o.FuturePublishOn != null)).OrderByDescending(o => o.PublishOn ?? o.FuturePublishOn ?? DateTimeOffset.MaxValue).Select(o => o.PublishOn ?? o.FuturePublishOn).FirstOrDefault();
                if (!defaultPageState.HasValue || defaultPageState > DateTimeProvider.Current.Now)
                {
                    throw new Exception($"Default page variant should be published: {defaultPage.Id}");
                }

                sharedPage = pageRepository.Create();
                node.Pages.Add(sharedPage);
                pageRepository.Insert(sharedPage);
                sharedPage.IsShared = true;
                sharedPage.NodeId = node.Id;
                sharedPage.Node = node;

                // The newest default version by ModifiedOn supplies the URL segments copied into
                // the shared model.
                var defaultPageVersion = defaultPage.PageVersions.OrderByDescending(p => p.ModifiedOn).FirstOrDefault();

                var sharedPageVersion = pageVersionRepository.Create();
                sharedPageVersion.Page = sharedPage;
                // The shared version inherits the default page's publish date, so it counts as
                // published as of then.
                sharedPageVersion.PublishOn = defaultPageState;
                // Falls back to "Unknown" when there is no HTTP context or signed-in user.
                sharedPageVersion.PublishedBy = HttpContextProvider.Current.HttpContext?.User?.Identity?.Name ?? "Unknown";

                // A JSON round trip gives a separate copy, so edits to the shared model do not
                // change pageModel.
                var sharedPageModel = JsonConvert.DeserializeObject<PageModel>(JsonConvert.SerializeObject(pageModel));
                sharedPageModel.Id = sharedPage.Id;

                if (defaultPageVersion != null)
                {
                    var defaultPageModel = JsonConvert.DeserializeObject<PageModel>(defaultPageVersion.Value);

                    var language = unitOfWork.GetRepository<Language>().GetTable().FirstOrDefault(x => x.IsDefault);

                    // The default page's urlSegment map replaces any map already in the shared
                    // model.
                    if (defaultPageModel.TranslatableFields.TryGetValue(UrlSegment, out var urlSegments))
                    {
                        if (sharedPageModel.TranslatableFields.ContainsKey(UrlSegment))
                        {
                            sharedPageModel.TranslatableFields[UrlSegment] = urlSegments;
                        }
                        else
                        {
                            sharedPageModel.TranslatableFields.Add(UrlSegment, urlSegments);
                        }
                    }


                    // Makes sure the default language has an entry. Example: segments {A: "about"}
                    // with default language B become {A: "about", B: ""}.
                    if (sharedPageModel.TranslatableFields.TryGetValue(UrlSegment, out var currentUrlSegment))
                    {
                        if (!currentUrlSegment.ContainsKey(language.Id))
                        {
                            currentUrlSegment.Add(language.Id, string.Empty);
                        }

                        // pageModel gets the same dictionary instance, so the new variant's model
                        // carries the shared URL segments too.
                        pageModel.TranslatableFields[UrlSegment] = currentUrlSegment;
                    }
                }

                // The shared page is a VariantRootPage with no widgets; it carries only fields.
                sharedPageModel.Type = "VariantRootPage";
                sharedPageModel.Widgets = [];

                sharedPageVersion.Value = JsonConvert.SerializeObject(sharedPageModel);

                sharedPage.PageVersions.Add(sharedPageVersion);
                pageVersionRepository.Insert(sharedPageVersion);
                // Saved before the state update, so the new page and version are in the store when
                // its state is computed.
                unitOfWork.Save();

                this.pageStateService.Update(unitOfWork, sharedPage.Id);
            }

            // The variant page takes the caller's id from pageModel rather than a generated one.
            var page = pageRepository.Create();
            node.Pages.Add(page);
            page.Id = pageId;
            page.NodeId = node.Id;
            page.Node = node;
            page.VariantName = pageModel.VariantName;
            page.LayoutPageId = pageModel.LayoutPageId;
            pageRepository.Insert(page);
        }

        public void DeleteVariant(IUnitOfWork unitOfWork, Guid nodeId, Guid pageId)
        {
            var nodeRepository = unitOfWork.GetRepository<Node>();
            var node = nodeRepository.Get(nodeId);
            if (node == null)
            {
                throw new ArgumentException($"Node with provided id: {nodeId} was not found", nameof(nodeId));
            }

            var pageRepository = unitOfWork.GetRepository<Page>();
            var pageStateRepository = unitOfWork.GetRepository<PageState>();

            // Given the shared page, every variant other than the default is removed. The shared
            // page itself goes in the collapse step below. Example: default, shared and two
            // variants leave default and shared, and since one non-shared page is left, the shared
            // page is merged away.
            var sharedPage = node.Pages.FirstOrDefault(o => o.Id == pageId && o.IsShared);
            if (sharedPage != null)
            {
                var variantPages = node.Pages.Where(o => !o.IsDefaultVariant && !o.IsShared).ToArray();
                foreach (var page in variantPages)
                {
                    var pageState = pageStateRepository.GetTable().FirstOrDefault(o => o.PageId == page.Id);
                    if (pageState != null)
                    {
                        pageStateRepository.Delete(pageState);
                    }
                }

                // All variant states are saved as deleted before any variant page is removed.
                unitOfWork.Save();
                variantPages.Each(page =>
                {
                    node.Pages.Remove(page);
                    pageRepository.Delete(page);
                });
            }
            else
            {
                // Otherwise pageId must name an existing, non-default variant.
                var page = node.Pages.FirstOrDefault(o => o.Id == pageId);
                if (page == null)
                {
                    throw new ArgumentException($"Page with provided id: {pageId} was not found", nameof(pageId));
                }

                if (page.IsDefaultVariant)
                {
                    throw new ArgumentException($"Default variant with id: {pageId} can't be removed", nameof(pageId));
                }

                if (page.IsShared)
                {
                    throw new ArgumentException($"Shared page with id: {pageId} can't be removed", nameof(pageId));
                }

                // A variant's state row is deleted and saved before the page itself.
                var pageState = pageStateRepository.GetTable().FirstOrDefault(o => o.PageId == page.Id);
                if (pageState != null)
                {
                    pageStateRepository.Delete(pageState);
                    unitOfWork.Save();
                }

                node.Pages.Remove(page);
                pageRepository.Delete(page);
            }

            // With only one non-shared page left, the shared page is no longer needed and is
            // collapsed into the default page.
            var pagesCharacteristics = node.Pages.Where(o => !o.IsShared).ToList();
            if (pagesCharacteristics.Count == 1)
            {
                var sharedPagesCharacteristics = node.Pages.FirstOrDefault(o => o.IsShared);

                if (sharedPagesCharacteristics != null)
                {
                    var pageVersionsRepository = unitOfWork.GetRepository<PageVersion>();
                    // Ordering treats a null PublishOn as the latest, so an unpublished draft of
                    // the shared page wins over published versions.
                    var latestVariantPageVersion = pageVersionsRepository.GetTableAsNoTracking().Where(o => o.PageId == sharedPagesCharacteristics.Id).OrderByDescending(o => o.PublishOn ?? DateTimeOffset.MaxValue).FirstOrDefault();
                    var defaultPage = node.Pages.FirstOrDefault(o => o.IsDefaultVariant);

                    if (latestVariantPageVersion != null && defaultPage != null)
                    {
                        // Loaded with tracking because the draft branch below edits this version
                        // in place.
                        var latestDefaultPageVersion = pageVersionsRepository.GetTable().Where(o => o.PageId == defaultPage.Id).OrderByDescending(o => o.PublishOn ?? DateTimeOffset.MaxValue).FirstOrDefault();

                        if (latestDefaultPageVersion != null)
                        {
                            var variantModel = JsonConvert.DeserializeObject<PageModel>(latestVariantPageVersion.Value);
                            var pageModel = JsonConvert.DeserializeObject<PageModel>(latestDefaultPageVersion.Value);

                            // The shared page's root fields overwrite the default model's, field
                            // by field, only where the shared model has them.
                            foreach (var generalField in RootGeneralFields)
                            {
                                if (variantModel.GeneralFields.TryGetValue(generalField, out var generalFieldValue))
                                {
                                    pageModel.GeneralFields[generalField] = generalFieldValue;
                                }
                            }

                            foreach (var translatableField in RootTranslatableFields)
                            {
                                if (variantModel.TranslatableFields.TryGetValue(translatableField, out var translatableFieldValue))
                                {
                                    pageModel.TranslatableFields[translatableField] = translatableFieldValue;
                                }
                            }

                            // A published default version is left as is and a new version is
                            // added, taking the shared page's publish date. An unpublished one is
                            // overwritten directly.
                            if (latestDefaultPageVersion.PublishOn.HasValue)
                            {
                                var pageVersion = pageVersionsRepository.Create();
                                pageVersion.Page = defaultPage;
                                defaultPage.PageVersions.Add(pageVersion);
                                pageVersionsRepository.Insert(pageVersion);
                                pageVersion.PublishOn = latestVariantPageVersion.PublishOn;
                                pageVersion.PublishedBy = HttpContextProvider.Current.HttpContext?.User?.Identity?.Name ?? "Unknown";
                                pageVersion.Value = JsonConvert.SerializeObject(pageModel);
                            }
                            else
                            {
                                latestDefaultPageVersion.Value = JsonConvert.SerializeObject(pageModel);
                            }
                        }
                    }

                    // The shared page's state is removed and saved before the page, matching the
                    // order used for variants.
                    var sharedPageState = pageStateRepository.GetTable().FirstOrDefault(o => o.PageId == sharedPagesCharacteristics.Id);
                    if (sharedPageState != null)
                    {
                        pageStateRepository.Delete(sharedPageState);
                        unitOfWork.Save();
                    }

                    node.Pages.Remove(sharedPagesCharacteristics);
                    pageRepository.Delete(sharedPagesCharacteristics);

                    if (defaultPage != null)
                    {
                        // The default page's state is recomputed now that it holds the root fields
                        // again.
                        this.pageStateService.Update(unitOfWork, defaultPage.Id);
                    }
                }
            }

            // Commits the page deletions and any new or edited default version.
            unitOfWork.Save();
        }

        /// <summary>
        /// Does nothing unless pageId is the node's shared page. Changes go to entities loaded with
        /// GetTable and are not saved here; the caller's unit of work persists them.
        /// </summary>
        public void PublishSharedFields(IUnitOfWork unitOfWork, Guid nodeId, Guid pageId)
        {
            var nodeRepository = unitOfWork.GetRepository<Node>();
            var node = nodeRepository.Get(nodeId);

            if (!node.Pages.Any(o => o.IsShared && o.Id == pageId))
            {
                return;
            }

            var pageIds = node.Pages.Select(o => o.Id).ToArray();

            // For each page of the node, keeps at most its two newest versions, with unpublished
            // ones first. Example: a draft, P2 and P1 give [draft, P2].
            var pages = unitOfWork.GetRepository<PageVersion>().GetTable().WhereContains(o => o.PageId, pageIds).GroupBy(o => o.PageId)
                .Select(o => o.OrderByDescending(p => p.PublishOn ?? DateTimeOffset.MaxValue).Take(2)).ToArray();

            // The first element of the shared page's group is its newest version, which may be a
            // draft.
            var variantVersions = pages.FirstOrDefault(o => o.Any(p => p.PageId == pageId));

            if (variantVersions != null)
            {
                var variantModel = JsonConvert.DeserializeObject<PageModel>(variantVersions.First().Value);

                foreach (var versions in pages)
                {
                    var versionsArray = versions.ToArray();

                    // Skips the shared page's own versions.
                    if (!versionsArray.Any(o => o.PageId == pageId))
                    {
                        var pageVersionsEditable = new List<PageVersion>();

                        // If the newest version is published, only it is updated. If it is a
                        // draft, both kept versions are updated, so the draft and the version
                        // before it get the same root fields.
                        if (versionsArray[0].PublishOn.HasValue)
                        {
                            pageVersionsEditable.Add(versionsArray[0]);
                        }
                        else
                        {
                            pageVersionsEditable.AddRange(versionsArray);
                        }

                        foreach (var pageVersion in pageVersionsEditable)
                        {
                            var pageModel = JsonConvert.DeserializeObject<PageModel>(pageVersion.Value);

                            foreach (var generalField in RootGeneralFields)
                            {
                                if (variantModel.GeneralFields.TryGetValue(generalField, out var generalFieldValue))
                                {
                                    pageModel.GeneralFields[generalField] = generalFieldValue;
                                }
                            }

                            foreach (var translatableField in RootTranslatableFields)
                            {
                                if (variantModel.TranslatableFields.TryGetValue(translatableField, out var translatableFieldValue))
                                {
                                    pageModel.TranslatableFields[translatableField] = translatableFieldValue;
                                }
                            }

                            // The rewritten JSON replaces the version's stored value; no new
                            // version is created.
                            pageVersion.Value = JsonConvert.SerializeObject(pageModel);
                        }
                    }
                }
            }
        }
    }
}
