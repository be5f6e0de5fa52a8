/*
 * Creates, edits and deletes A/B experiments on content pages, and answers whether a page or
 * variant is part of an open or running one. Creating an experiment first checks the publish
 * service for unpublished or scheduled changes, then checks the experiment repository for a
 * running or pending experiment on the same page. A separate page and up to three variant content
 * keys are held in the experiment's numbered slots, which the add and remove methods keep packed
 * from slot 1 upward. The lookup methods resolve any content key to its page key before querying.
 */
using System;
using System.Linq;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Content.Services.Interfaces;

namespace Jalnotec.WebFramework.Content.Services
{
    public class ExperimentService : BaseContentService, IExperimentService, IDependency
    {
        /// <summary>
        /// Used only by CreateExperiment, to reject pages with unpublished or scheduled
        /// publish/rollback changes.
        /// </summary>
        protected readonly IPublishInfoService PublishInfoService;

        public ExperimentService(IUnitOfWorkFactory unitOfWorkFactory, IPublishInfoService publishInfoService)
            : base(unitOfWorkFactory)
        {
            PublishInfoService = publishInfoService;
        }

        /// <summary>
        /// Checks run in order (name, metric, unpublished changes, scheduled dates, running
        /// experiment, pending experiment), and the first failure throws ArgumentException before
        /// anything is inserted.
        /// </summary>
        public Experiment CreateExperiment(int contentKey, string name, string description, Experiment.MetricType metric)
        {
            // ensure needed parameters were passed
            if (name.IsBlank())
            {
                throw new ArgumentException("Can not create an experiment without a name.");
            }

            if (metric == Experiment.MetricType.None)
            {
                throw new ArgumentException(@"Can not create an experiment with a Metric of 'None'.");
            }

            // ensure the page doesn't have unpublished changes
            if (PublishInfoService.GetModifiedContexts(contentKey, null, true, true).Count > 0)
            {
                throw new ArgumentException(
                    $"The ContentKey ({contentKey}) has unpublished changes, "
                    + "publish or rollback changes needed before an experiment can be started.");
            }

            // ensure the page doesn't have scheduled changes
            var scheduleDates = PublishInfoService.FindPublishDates(contentKey, DateTimeProvider.Current.Now, true);
            if (scheduleDates != null && scheduleDates.Any())
            {
                throw new ArgumentException(
                    $"The ContentKey ({contentKey}) has a future publish or rollback date. " +
                    $"The date needs to be cleared before an experiment can be started.");
            }

            // ensure there is no other running or pending experiment for this page
            var experimentRepository = UnitOfWork.GetTypedRepository<IExperimentRepository>();

            var current = experimentRepository.GetRunningExperimentByOriginalContentKey(contentKey);
            if (current != null)
            {
                throw new ArgumentException(
                    "Can not create this experiment, an active experiment already exists for this page." +
                    $"ContentKey: {contentKey} Name: {current.Name} Status: {current.Status}");
            }

            var pending = experimentRepository.GetPendingExperimentByOriginalContentKey(contentKey);
            if (pending != null)
            {
                throw new ArgumentException(
                    "Can not create this experiment, a pending experiment already exists for this page." +
                    $"ContentKey: {contentKey} Name: {pending.Name} Status: {pending.Status}");
            }

            // create the experiment
            var experiment = new Experiment()
            {
                WebsiteId = SiteContext.Current.WebsiteDto.Id,
                OriginalContentKey = contentKey,
                Name = name,
                Description = description ?? string.Empty,
                Metric = metric.ToString()
            };

            experimentRepository.Insert(experiment);

            return experiment;
        }

        /// <summary>
        /// Fills the first empty slot in the order 1, 2, 3; for example, with slot 1 set and slot 2
        /// empty, the key goes into slot 2. Duplicate keys are not checked, and the method only
        /// sets properties on the passed object without a repository call.
        /// </summary>
        public void AddContentItemToExperiment(Experiment experiment, int contentKey)
        {
            if (!experiment.Variant1ContentKey.HasValue)
            {
                experiment.Variant1ContentKey = contentKey;
                return;
            }

            if (!experiment.Variant2ContentKey.HasValue)
            {
                experiment.Variant2ContentKey = contentKey;
                return;
            }

            if (!experiment.Variant3ContentKey.HasValue)
            {
                experiment.Variant3ContentKey = contentKey;
                return;
            }

            throw new ArgumentException(
                $"Can not add ContentItem with ContentKey ({contentKey}) to experiment, "
                + "no open experiment variant slots open.");
        }

        public void RemoveContentItemFromExperiment(Experiment experiment, int contentKey)
        {
            // This must be computed before the moves below, because after slots shift down the
            // removed key may no longer appear in any slot.
            var shift =
                experiment.Variant1ContentKey == contentKey
                || experiment.Variant2ContentKey == contentKey
                || experiment.Variant3ContentKey == contentKey;

            // Later slots are shifted down so the filled slots stay contiguous. With keys A, B and
            // C, removing A leaves B, C and then an empty slot. Removing C moves nothing, and slot
            // 3 is cleared below. If the key sits in more than one slot, only the first match is
            // shifted out.
            if (experiment.Variant1ContentKey == contentKey)
            {
                experiment.Variant1ContentKey = experiment.Variant2ContentKey;
                experiment.Variant1Allocation = experiment.Variant2Allocation;
                experiment.Variant1ClickTrackingSelector = experiment.Variant2ClickTrackingSelector;

                experiment.Variant2ContentKey = experiment.Variant3ContentKey;
                experiment.Variant2Allocation = experiment.Variant3Allocation;
                experiment.Variant2ClickTrackingSelector = experiment.Variant3ClickTrackingSelector;
            }
            else if (experiment.Variant2ContentKey == contentKey)
            {
                experiment.Variant2ContentKey = experiment.Variant3ContentKey;
                experiment.Variant2Allocation = experiment.Variant3Allocation;
                experiment.Variant2ClickTrackingSelector = experiment.Variant3ClickTrackingSelector;
            }

            // Whenever a match was found, slot 3 is always emptied, since its content has either
            // been copied down or was the removed key itself.
            if (shift)
            {
                experiment.Variant3ContentKey = null;
                experiment.Variant3Allocation = 0;
                experiment.Variant3ClickTrackingSelector = string.Empty;
                return;
            }

            // Reached only when no slot held the key; the experiment is left unchanged.
            throw new ArgumentException($"Can not remove ContentItem with ContentKey ({contentKey}) from experiment, "
                                        + "no variant slots have that ContentKey.");
        }

        public void DeleteExperiment(Experiment experiment)
        {
            var experimentRepository = UnitOfWork.GetTypedRepository<IExperimentRepository>();
            var contentItemRepository = UnitOfWork.GetTypedRepository<IContentItemRepository>();

            // The experiment's original page key is excluded, so only variant pages and their
            // items are deleted. This is a deferred LINQ query, so it is re-evaluated each time it
            // is enumerated below.
            var variantContentKeys = experimentRepository.GetContentKeysForExperiment(experiment)
                .Where(o => o != experiment.OriginalContentKey);

            // The item keys are materialised with ToList before the ContentItem rows are deleted,
            // because querying afterwards would find none and orphan their ContentItemField rows.
            var contentKeysToDelete = contentItemRepository.GetTable()
                .Where(o => variantContentKeys.Contains(o.PageContentKey))
                .Select(o => o.ContentKey).ToList();

            // Both deletes are skipped when their key lists are empty, which avoids issuing an
            // empty IN() list.
            if (variantContentKeys.Any())
            {
                UnitOfWork.DataProvider.SqlExecuteNonQuery(
                    "DELETE FROM ContentItem WHERE PageContentKey IN(" + string.Join(",", variantContentKeys) + ")",
                    null,
                    90,
                    true);
            }

            if (contentKeysToDelete.Any())
            {
                UnitOfWork.DataProvider.SqlExecuteNonQuery(
                   "DELETE FROM ContentItemField WHERE ContentKey IN(" + string.Join(",", contentKeysToDelete) + ")",
                   null,
                   90,
                   true);
            }

            // The experiment row is removed last, after its variant content.
            experimentRepository.Delete(experiment);
        }

        /// <summary>
        /// Returns true as soon as any content key for the variant belongs to a page with an open
        /// experiment, because Any stops at the first match.
        /// </summary>
        public bool DoesVariantHaveOpenExperiment(int variantKey)
        {
            var contentKeys = ContentItemRepository.GetContentKeysForVariant(variantKey);

            return contentKeys.Any(DoesPageHaveOpenExperiment);
        }

        /// <summary>
        /// The key is mapped to its page key first, because experiments are looked up by the page's
        /// original content key.
        /// </summary>
        public bool DoesPageHaveOpenExperiment(int contentKey)
        {
            var pageContentKey = GetPageContentKey(contentKey);
            var experimentRepository = UnitOfWork.GetTypedRepository<IExperimentRepository>();
            
            var experiment = experimentRepository.GetOpenExperimentByOriginalContentKey(pageContentKey);

            return experiment != null;
        }

        public bool IsInRunningExperiment(int contentKey)
        {
            var pageContentKey = GetPageContentKey(contentKey);
            var experimentRepository = UnitOfWork.GetTypedRepository<IExperimentRepository>();

            // Unlike DoesPageHaveOpenExperiment, this uses the active-experiment lookup by content
            // key rather than the open-experiment lookup by original key.
            var experiment = experimentRepository.GetActiveExperimentByContentKey(pageContentKey);

            return experiment != null;
        }

        private int GetPageContentKey(int contentKey)
        {
            var contentItemRepository = UnitOfWork.GetTypedRepository<IContentItemRepository>();
            return contentItemRepository.GetPageContentKey(contentKey);
        }
    }
}
