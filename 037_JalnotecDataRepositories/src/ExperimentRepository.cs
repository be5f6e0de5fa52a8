/*
 * Finds experiments by content key and reports the content keys an experiment spans. Lookups
 * either match only the original content key or match it against the original and all three
 * variant keys. Each filters on the status string, compared with a name from the status enum:
 * pending means New or Paused, running means InProgress or Inconclusive, and open means anything
 * other than Completed. The list-based lookups log an error when several experiments match but
 * still return the first one. The two key helpers flatten one experiment into its non-null content
 * keys.
 */
using System.Collections.Generic;
using System.Linq;

using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Data.Repositories
{
    public class ExperimentRepository : Repository<Experiment>, IExperimentRepository
    {
        /// <summary>
        /// Matches the original key only, so a content item that appears only as a variant returns
        /// null here.
        /// </summary>
        public Experiment GetPendingExperimentByOriginalContentKey(int contentKey)
        {
            return GetTable().FirstOrDefault(o => o.OriginalContentKey == contentKey
                                                  && (o.Status == Experiment.StatusType.New.ToString() || o.Status == Experiment.StatusType.Paused.ToString()));
        }

        public Experiment GetRunningExperimentByOriginalContentKey(int contentKey)
        {
            return GetTable().FirstOrDefault(o => o.OriginalContentKey == contentKey
                                                  && (o.Status == Experiment.StatusType.InProgress.ToString() || o.Status == Experiment.StatusType.Inconclusive.ToString()));
        }

        /// <summary>
        /// This set is InProgress, Paused or Inconclusive, which is wider than the
        /// InProgress-or-Inconclusive set that GetActiveExperimentByContentKey uses.
        /// </summary>
        public Experiment GetActiveExperimentByOriginalContentKey(int contentKey)
        {
            return GetTable().FirstOrDefault(o => o.OriginalContentKey == contentKey
                                                  && (o.Status == Experiment.StatusType.InProgress.ToString() || o.Status == Experiment.StatusType.Paused.ToString()
                                                                                                              || o.Status == Experiment.StatusType.Inconclusive.ToString()));
        }

        public Experiment GetOpenExperimentByOriginalContentKey(int contentKey)
        {
            // The results are materialized so they can be counted, and no ordering is applied, so
            // the first of several matches is whichever one the query yields first.
            var results = GetTable().Where(o => o.OriginalContentKey == contentKey && o.Status != Experiment.StatusType.Completed.ToString()).ToList();

            // More than one open experiment per key is logged as an error but not rejected, and
            // the caller still gets one result.
            if (results.Count > 1)
            {
                LogHelper.For(this).Error($"Found more than one open experiment for ContentKey {contentKey}.");
            }

            return results.FirstOrDefault();
        }

        public Experiment GetPendingExperimentByContentKey(int contentKey)
        {
            // A key matches if it is the original or any of the three variants, so an experiment
            // is found from any content item it covers.
            var results = GetTable().Where(o => o.OriginalContentKey == contentKey
                                                || o.Variant1ContentKey == contentKey
                                                || o.Variant2ContentKey == contentKey
                                                || o.Variant3ContentKey == contentKey)
                .Where(o => o.Status == Experiment.StatusType.New.ToString() || o.Status == Experiment.StatusType.Paused.ToString()).ToList();

            if (results.Count > 1)
            {
                LogHelper.For(this).Error($"Found more than one active experiment for ContentKey {contentKey}.");
            }

            return results.FirstOrDefault();
        }

        public Experiment GetActiveExperimentByContentKey(int contentKey)
        {
            var results = GetTable().Where(o => o.OriginalContentKey == contentKey
                                                || o.Variant1ContentKey == contentKey
                                                || o.Variant2ContentKey == contentKey
                                                || o.Variant3ContentKey == contentKey)
                .Where(o => o.Status == Experiment.StatusType.InProgress.ToString() || o.Status == Experiment.StatusType.Inconclusive.ToString()).ToList();

            if (results.Count > 1)
            {
                LogHelper.For(this).Error($"Found more than one active experiment for ContentKey {contentKey}.");
            }

            return results.FirstOrDefault();
        }

        public Experiment GetOpenExperimentByContentKey(int contentKey)
        {
            var results = GetTable().Where(o => o.OriginalContentKey == contentKey
                                                || o.Variant1ContentKey == contentKey
                                                || o.Variant2ContentKey == contentKey
                                                || o.Variant3ContentKey == contentKey)
                .Where(o => o.Status != Experiment.StatusType.Completed.ToString()).ToList();

            if (results.Count > 1)
            {
                LogHelper.For(this).Error($"Found more than one active experiment for ContentKey {contentKey}.");
            }

            return results.FirstOrDefault();
        }

        public Experiment GetLastCompletedExperimentByContentKey(int contentKey)
        {
            // Ordering by CompletedOn descending picks the most recently completed experiment, and
            // the result is null when none has completed.
            return GetTable().Where(o => o.OriginalContentKey == contentKey
                                                || o.Variant1ContentKey == contentKey
                                                || o.Variant2ContentKey == contentKey
                                                || o.Variant3ContentKey == contentKey)
                .Where(o => o.Status == Experiment.StatusType.Completed.ToString())
                .OrderByDescending(o => o.CompletedOn)
                .FirstOrDefault();
        }

        public IEnumerable<int> GetContentKeysForOpenExperiment(int contentKey)
        {
            var results = GetTable().Where(o => o.OriginalContentKey == contentKey
                                                || o.Variant1ContentKey == contentKey
                                                || o.Variant2ContentKey == contentKey
                                                || o.Variant3ContentKey == contentKey)
                .Where(o => o.Status != Experiment.StatusType.Completed.ToString()).ToList();

            // The duplicate check is the same as in GetOpenExperimentByContentKey, and only the
            // first experiment's keys are returned.
            if (results.Count > 1)
            {
                LogHelper.For(this).Error($"Found more than one active experiment for ContentKey {contentKey}.");
            }

            var experiment = results.FirstOrDefault();
            if (experiment == null)
            {
                // Returns an empty sequence rather than null, so callers can enumerate the result
                // without a check.
                return Enumerable.Empty<int>();
            }

            // Unset variant slots are dropped. For example, original 10, variants 11, null and 12
            // yield 10, 11, 12 in slot order.
            return new int?[] { experiment.OriginalContentKey, experiment.Variant1ContentKey, experiment.Variant2ContentKey, experiment.Variant3ContentKey }
                .Where(o => o.HasValue)
                .Select(o => o.Value);
        }

        public IEnumerable<int> GetContentKeysForExperiment(Experiment experiment)
        {
            // A null experiment yields an empty sequence, in the same way as when
            // GetContentKeysForOpenExperiment finds no open experiment.
            if (experiment == null)
            {
                return Enumerable.Empty<int>();
            }

            return new int?[] { experiment.OriginalContentKey, experiment.Variant1ContentKey, experiment.Variant2ContentKey, experiment.Variant3ContentKey }
                .Where(o => o.HasValue)
                .Select(o => o.Value);
        }
    }
}
