/*
 * Builds the partial view listing pages that have unpublished changes on the current website, so
 * that several of them can be published at once. It starts by composing deferred queries for two
 * kinds of key: content keys of pages with an unpublished page state, and variant keys of
 * default-variant pages that belong to multi-variant groups and have unpublished item or field
 * data. It then runs the queries and loops over every key. For each key it gathers the page
 * details, the modified contexts and any publish errors or selected contexts passed back in from
 * the request. The resulting list goes to the view along with the requested publish and rollback
 * dates and the user's roles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Jalnotec.ContentAdmin.Models.ContentItems;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Attributes;
using Jalnotec.WebFramework.Content.Models;
using Jalnotec.WebFramework.Content.Services.Interfaces;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.ContentAdmin.Controllers
{
    [DependencyName("ContentAdmin:ContentItems")]
    [AuthorizationRequired(AllowedRoles = new string[] {
                "BRARETIA_ContentEditor",
                "BRARETIA_ContentApprover",
                "BRARETIA_ContentAdmin",
                "BRARETIA_FrontEndDev",
                "BRARETIA_Implementer" })]
    public partial class ContentItemsController : BaseController
    {
        // GET action. The role list is the same as the one on the class, so every role allowed on
        // the controller can open this list.
        [AuthorizationRequired(AllowedRoles = new string[] {
                "BRARETIA_ContentEditor",
                "BRARETIA_ContentApprover",
                "BRARETIA_ContentAdmin",
                "BRARETIA_FrontEndDev",
                "BRARETIA_Implementer" })]
        [HttpGet]
        public ActionResult PublishMultiple(IEnumerable<KeyContentContextModel> contextsToPublish = null, DateTimeOffset? publishOn = null, DateTimeOffset? rollbackOn = null, IEnumerable<HadErrorModel<KeyContentContextModel>> errors = null)
        {
            // Null entries are dropped. The Where is deferred, so each later Count or GroupBy
            // enumerates the source again.
            contextsToPublish = contextsToPublish?.Where(o => o != null);
            errors = errors?.Where(o => o != null);

            // An empty selection is turned into null. This leaves contextsToPublishMap null
            // further down, so no page gets a ContextsToPublish value at all.
            if (contextsToPublish != null && contextsToPublish.Count() == 0)
            {
                contextsToPublish = null;
            }

            if (contextsToPublish != null && contextsToPublish.Count() == 0)
            {
                errors = null;
            }

            // Groups the selected contexts by page key. For example, three contexts with keys 5, 5
            // and 9 give {5: [two contexts], 9: [one context]}.
            var contextsToPublishMap = contextsToPublish?.GroupBy(context => context.Key).ToDictionary(group => group.Key, group => group.Select(context => new ContentContextModel(context)).ToArray());
            // Builds a map from page key to a second map, from context to exception. Inside one
            // key, each context must be unique under ContentContextModel equality, or ToDictionary
            // throws.
            var errorsMap = (errors ?? Array.Empty<HadErrorModel<KeyContentContextModel>>()).GroupBy(error => error.Item.Key).ToDictionary(group => group.Key, group => group.ToDictionary(error => new ContentContextModel(error.Item), error => error.Exception));
            var modifiedPages = new List<ModifiedPageContextModel>();

            // Every query up to allKeys stays an IQueryable and is only composed, not run. It is
            // executed once, when ToList is called on allKeys.
            var unpublishedContentKeys = UnitOfWork
                                            .GetRepository<ContentPageState>()
                                            .GetTableAsNoTracking()
                                            .Where(state =>
                                                state.IsUnpublished
                                                && state.WebsiteId == ContentContextProvider.CurrentWebsite.Id)
                                            .Select(state => (int?)state.ContentKey);

            // contents is a no-tracking base query that the key queries below reuse.
            var contents = ContentItemRepository.GetTableAsNoTracking();
            var keys = contents
                        .Where(contentItem =>
                            contentItem.IsPage
                            && unpublishedContentKeys.Contains((int?)contentItem.ContentKey))
                         .Select(contentItem => contentItem.ContentKey);

            // Retracted items are excluded from the variant count below. Without this, a retracted
            // sibling could make a single-variant group look like a multi-variant one.
            var retractedContentKeys = contents
                                        .Where(item => item.IsRetracted)
                                        .Select(item => item.ContentKey);

            // Finds variant keys shared by at least two distinct non-retracted content keys.
            // Take(2) stops the count once a second item is found. For example, variant 7 with
            // content keys 10 and 11, where 11 is retracted, keeps only 10, so 7 is excluded.
            var variantsWithMultiples = contents.Where(item => item.VariantKey != null)
                                                .GroupBy(item => new { VariantKey = item.VariantKey, ContentKey = item.ContentKey })
                                                .Select(pair => pair.Key)
                                                .Where(item => !retractedContentKeys.Contains(item.ContentKey))
                                                .GroupBy(variants => variants.VariantKey)
                                                .Where(variants => variants.Take(2).Count() > 1)
                                                .Select(variants => variants.Key);

            // Content keys that have at least one field with no publish date.
            var unpublishedContentItemFieldContentKeys = UnitOfWork
                                                            .GetRepository<ContentItemField>()
                                                            .GetTableAsNoTracking()
                                                            .Where(field => field.PublishOn == (DateTimeOffset?)null)
                                                            .Select(field => field.ContentKey);

            // allKeys mixes two kinds of key. First come the variant keys of default-variant pages
            // on the current website, in multi-variant groups, whose item or fields are
            // unpublished. Then come the content keys of pages with an unpublished page state.
            // A number found in both sets is processed once.
            var allKeys = contents.Where(item =>
                                    item.VariantKey != null
                                    && variantsWithMultiples.Contains((int?)item.VariantKey)
                                    && item.IsPage
                                    && item.IsDefaultVariant
                                    && (item.PublishOn == (DateTimeOffset?)null || unpublishedContentItemFieldContentKeys.Contains(item.ContentKey))
                                    && item.WebsiteId == (Guid?)ContentContextProvider.CurrentWebsite.Id)
                                .Select(item => item.VariantKey.Value)
                                .Distinct()
                                .Union(
                                    keys.Distinct());

            // ToList runs the composed key query before the loop starts, because each pass through
            // the loop sends further queries of its own.
            foreach (var key in allKeys.ToList())
            {
                var keyInfo = GetKeyInfo(key);

                // Pages with nothing to show are left out; a page already scheduled for a future
                // publish stays listed with that date.
                if (keyInfo.Page == null)
                {
                    continue;
                }

                // Casting to nullable makes FirstOrDefault return null when there are no future
                // dates, instead of DateTimeOffset's default value.
                var modifiedPageContext = new ModifiedPageContextModel()
                {
                    Page = keyInfo.Page,
                    IsRootVariant = keyInfo.IsRootVariant,
                    IsExperiment = keyInfo.IsExperiment,
                    ExistingPublishOn = keyInfo.FuturePublishedDates.Select(fpd => (DateTimeOffset?)fpd).FirstOrDefault()
                };

                if (modifiedPageContext.IsExperiment)
                {
                    // The cast assumes an experiment page always has an ExperimentId. A page whose
                    // experiment status is anything other than Completed is left out of the list.
                    var experiment = UnitOfWork.GetRepository<Experiment>().Get((Guid)keyInfo.Page.ExperimentId);

                    if (experiment.Status != "Completed")
                    {
                        continue;
                    }

                    // Takes the earliest publish date of this page's content key. That date,
                    // together with the experiment's original content key, decides whether
                    // HasPublishesAfterExperiment is set.
                    var publishDate = PublishInfoService.FindPublishDates(keyInfo.ContentKey).OrderBy(o => o).FirstOrDefault();

                    modifiedPageContext.HasPublishesAfterExperiment = PublishInfoService.FindPublishDates(experiment.OriginalContentKey, publishDate).Any();
                }

                modifiedPageContext.IsRootVariant = keyInfo.IsRootVariant;
                modifiedPageContext.HasMultipleVariants = keyInfo.HasMultipleVariants;
                // Counts as published only if no shared field of the content key still has a null
                // PublishOn.
                modifiedPageContext.IsRootVariantPublished = !UnitOfWork
                                                              .GetRepository<ContentItemField>()
                                                              .GetTable()
                                                              .Any(o =>
                                                                  o.ContentKey == keyInfo.ContentKey
                                                                  && o.IsSharedField
                                                                  && o.PublishOn == (DateTimeOffset?)null);

                // If no item with this content key exists, the value falls back to false.
                modifiedPageContext.IsDefaultVariant = ContentItemRepository.GetTable().FirstOrDefault(o => o.ContentKey == keyInfo.ContentKey)?.IsDefaultVariant ?? false;
                modifiedPageContext.HasDefaultVariantEverBeenPublished = ContentItemRepository.GetTable().Any(o => o.VariantKey == keyInfo.VariantKey && o.PublishOn != (DateTimeOffset?)null && o.IsDefaultVariant);
                // The layout check uses the variant key for a root variant and the content key
                // otherwise.
                modifiedPageContext.LayoutIsPublished = PublishInfoService.LayoutIsPublished(keyInfo.IsRootVariant ? keyInfo.VariantKey : keyInfo.ContentKey);

                // Example with multiple variants: a root variant gets shared fields only and a
                // non-root variant gets page fields only. With a single variant, both flags are
                // true and it gets both kinds.
                var modifiedSharedFields = keyInfo.IsRootVariant || !keyInfo.HasMultipleVariants;
                var modifiedPageFields = !keyInfo.IsRootVariant || !keyInfo.HasMultipleVariants;

                if (keyInfo.HasMultipleVariants && keyInfo.IsRootVariant)
                {
                    var set = new List<ModifiedContextModel>();
                    // Collects contexts from every content key in the variant. Distinct then
                    // removes entries that are equal under ModifiedContextModel equality.
                    var contentKeys = ContentItemRepository.GetContentKeysForVariant(keyInfo.VariantKey);
                    foreach (var contentKey in contentKeys)
                    {
                        set.AddRange(PublishInfoService.GetModifiedContexts(contentKey, getSharedFields: modifiedSharedFields, getNonSharedFields: modifiedPageFields));
                    }

                    modifiedPageContext.ModifiedContexts = set.Distinct().ToList();
                }
                else
                {
                    modifiedPageContext.ModifiedContexts = PublishInfoService.GetModifiedContexts(modifiedPageContext.Page.ContentKey, getSharedFields: modifiedSharedFields, getNonSharedFields: modifiedPageFields);
                }

                // Root-variant contexts are rekeyed to the loop key. The error and selection
                // lookups below match on that key, not on each sibling's content key.
                if (keyInfo.IsRootVariant)
                {
                    foreach (var modifiedContext in modifiedPageContext.ModifiedContexts)
                    {
                        modifiedContext.Key = key;
                        modifiedContext.IsPlaceholderForModifiedSharedFields = true;
                    }
                }

                // When ModifiedContexts is null, the comparison is false and no placeholder is
                // added.
                if (modifiedPageContext.ModifiedContexts?.Count == 0)
                {
                    var lastModifiedContentPageState = UnitOfWork.GetRepository<ContentPageState>()
                        .GetTableAsNoTracking()
                        .Where(state => state.ContentKey == (int?)key
                            && state.IsUnpublished
                            && state.WebsiteId == ContentContextProvider.CurrentWebsite.Id)
                        .OrderByDescending(state => state.ModifiedOn)
                        .Select(state => new { state.ModifiedBy, state.ModifiedOn })
                        .FirstOrDefault();

                    // If the page has an unpublished page state, the placeholder stands for a
                    // layout change and carries the latest ModifiedBy and ModifiedOn. If it has
                    // none, it stands for shared-field changes and ModifiedOn is the default
                    // DateTimeOffset.
                    modifiedPageContext.ModifiedContexts.Add(new ModifiedContextModel
                    {
                        Key = key,
                        ModifiedBy = lastModifiedContentPageState?.ModifiedBy,
                        ModifiedOn = lastModifiedContentPageState?.ModifiedOn ?? default(DateTimeOffset),
                        IsPlaceholderForModifiedLayout = lastModifiedContentPageState != null,
                        IsPlaceholderForModifiedSharedFields = lastModifiedContentPageState == null,
                        DeviceType = "N/A",
                        LanguageDescription = "N/A",
                        PersonaName = "N/A"
                    });
                }

                // Errors from an earlier publish attempt are attached to a context only when both
                // the page key and the context itself match an entry in errorsMap.
                if (errorsMap.TryGetValue(key, out var errorsForKey)
                    && modifiedPageContext.ModifiedContexts != null)
                {
                    foreach (var modifiedContext in modifiedPageContext.ModifiedContexts)
                    {
                        if (errorsForKey.TryGetValue(modifiedContext, out var error))
                        {
                            modifiedContext.Exception = error;
                        }
                    }
                }

                // Once a selection exists, pages without a selected context get an empty set
                // rather than null.
                if (contextsToPublishMap != null)
                {
                    modifiedPageContext.ContextsToPublish = contextsToPublishMap.TryGetValue(key, out var contextsToPublishForKey) ?
                        contextsToPublishForKey : Enumerable.Empty<ContentContextModel>();
                }

                // Runs on the page model after its contexts, errors and selection are all set,
                // just before the page is added to the list.
                CheckForRequiredContext(modifiedPageContext);

                modifiedPages.Add(modifiedPageContext);
            }

            // AllowPublish depends only on whether the user is a content approver. Editors can
            // view the list without being able to publish.
            var publishMultipleViewModel = new PublishMultipleViewModel
            {
                PublishOn = publishOn,
                RollbackOn = rollbackOn,
                AllowPublish = ContentContextProvider.IsUserContentApprover,
                IsEditor = ContentContextProvider.IsUserContentEditor,
                ModifiedPages = modifiedPages
            };

            return PartialView("PublishMultiple", publishMultipleViewModel);
        }
    }
}
