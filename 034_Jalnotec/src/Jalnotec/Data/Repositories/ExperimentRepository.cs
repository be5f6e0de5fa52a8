/*
 * Looks up experiments by content key and picks them by status: pending (Draft or Scheduled),
 * running (Running or Ending), Running, Scheduled or Ending, open (anything but Completed), and
 * the last completed one. Some methods match only OriginalContentKey; the ...ByContentKey methods
 * and the key-list method match any of the original or three variant keys. Statuses are compared
 * as enum names turned into strings, so the Status column must hold those exact names. Where
 * several matches are loaded, an error is logged and the first is still returned.
 */
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Jalnotec.Core.Plugins.DependencyInjection;
namespace Jalnotec.Data.Repositories
{
    public class ExperimentRepository : Repository<Experiment>, IExperimentRepository
    {
        public Experiment GetPendingExperimentByOriginalContentKey(int contentKey)
        {
            // No ordering is applied, so if several rows match, which one comes back depends on
            // the store; null when none match.
            return GetTable().FirstOrDefault(o => o.OriginalContentKey == contentKey && (o.Status == Experiment.StatusType.Draft.ToString() || o.Status == Experiment.StatusType.Scheduled.ToString()));
        }

        public Experiment GetRunningExperimentByOriginalContentKey(int contentKey)
        {
            return GetTable().FirstOrDefault(o => o.OriginalContentKey == contentKey && (o.Status == Experiment.StatusType.Running.ToString() || o.Status == Experiment.StatusType.Ending.ToString()));
        }

        public Experiment GetActiveExperimentByOriginalContentKey(int contentKey)
        {
            // This set counts Scheduled as well as Running and Ending, unlike
            // GetActiveExperimentByContentKey below, which accepts only Running and Ending.
            return GetTable().FirstOrDefault(o => o.OriginalContentKey == contentKey && (o.Status == Experiment.StatusType.Running.ToString() || o.Status == Experiment.StatusType.Scheduled.ToString() || o.Status == Experiment.StatusType.Ending.ToString()));
        }

        public Experiment GetOpenExperimentByOriginalContentKey(int contentKey)
        {
            // The matches are loaded into a list so they can be counted; Draft, Scheduled, Running
            // and Ending all count as open.
            var experiments = GetTable().Where(o => o.OriginalContentKey == contentKey && o.Status != Experiment.StatusType.Completed.ToString()).ToList();

            if (experiments.Count > 1)
            {
                // Only logs; the caller still gets the first match rather than an exception.
                LogHelper.For(this).Error(string.Format("Found more than one open experiment for ContentKey {0}.", contentKey), null, null, null);
            }

            return experiments.FirstOrDefault();
        }

        public Experiment GetPendingExperimentByContentKey(int contentKey)
        {
            // Matching all four key columns lets a variant's content key find the experiment it
            // belongs to, not just the original's key.
            var experiments = GetTable().Where(o => o.OriginalContentKey == contentKey || o.Variant1ContentKey == contentKey || o.Variant2ContentKey == contentKey || o.Variant3ContentKey == contentKey)
                .Where(o => o.Status == Experiment.StatusType.Draft.ToString() || o.Status == Experiment.StatusType.Scheduled.ToString())
                .ToList();

            if (experiments.Count > 1)
            {
                LogHelper.For(this).Error(string.Format("Found more than one active experiment for ContentKey {0}.", contentKey), null, null, null);
            }

            return experiments.FirstOrDefault();
        }

        public Experiment GetActiveExperimentByContentKey(int contentKey)
        {
            var experiments = this.GetTable().Where(o => o.OriginalContentKey == contentKey || o.Variant1ContentKey == contentKey || o.Variant2ContentKey == contentKey || o.Variant3ContentKey == contentKey)
                .Where(o => o.Status == Experiment.StatusType.Running.ToString() || o.Status == Experiment.StatusType.Ending.ToString())
                .ToList();

            if (experiments.Count > 1)
            {
                LogHelper.For(this).Error(string.Format("Found more than one active experiment for ContentKey {0}.", contentKey), null, null, null);
            }

            return experiments.FirstOrDefault();
        }

        public Experiment GetOpenExperimentByContentKey(int contentKey)
        {
            var experiments = this.GetTable().Where(o => o.OriginalContentKey == contentKey || o.Variant1ContentKey == contentKey || o.Variant2ContentKey == contentKey || o.Variant3ContentKey == contentKey)
                .Where(o => o.Status != Experiment.StatusType.Completed.ToString())
                .ToList();

            if (experiments.Count > 1)
            {
                LogHelper.For(this).Error(string.Format("Found more than one active experiment for ContentKey {0}.", contentKey), null, null, null);
            }

            return experiments.FirstOrDefault();
        }

        public Experiment GetLastCompletedExperimentByContentKey(int contentKey)
        {
            // Sorting by CompletedOn descending makes the most recently completed experiment win;
            // null if none has completed.
            return this.GetTable().Where(o => o.OriginalContentKey == contentKey || o.Variant1ContentKey == contentKey || o.Variant2ContentKey == contentKey || o.Variant3ContentKey == contentKey)
                                            .Where(o => o.Status == Experiment.StatusType.Completed.ToString()).OrderByDescending(o => o.CompletedOn)
                                            .FirstOrDefault();
        }

        public IEnumerable<int> GetContentKeysForOpenExperiment(int contentKey)
        {
            var experiments = this.GetTable().Where(o => o.OriginalContentKey == contentKey || o.Variant1ContentKey == contentKey || o.Variant2ContentKey == contentKey || o.Variant3ContentKey == contentKey)
                .Where(o => o.Status != Experiment.StatusType.Completed.ToString())
                .ToList();

            if (experiments.Count > 1)
            {
                LogHelper.For(this).Error(string.Format("Found more than one active experiment for ContentKey {0}.", contentKey), null, null, null);
            }
            // The first open match is used even when the check above found duplicates.
            var experiment = experiments.FirstOrDefault();

            if (experiment == null)
            {
                // Returns an empty sequence rather than null, so callers can enumerate the result
                // directly.
                return Array.Empty<int>();
            }

            // Unset variant keys are dropped; for example Original 10, Variant1 11 and the other
            // two null gives 10, 11.
            return new int?[] { experiment.OriginalContentKey, experiment.Variant1ContentKey, experiment.Variant2ContentKey, experiment.Variant3ContentKey}.Where(o => o.HasValue).Select(o => o.Value);
        }

        /// <summary>
        /// Same key extraction as above, applied to an experiment the caller already has, with no
        /// query; null gives an empty sequence.
        /// </summary>
        public IEnumerable<int> GetContentKeysForExperiment(Experiment experiment)
        {
            if (experiment == null)
            {
                return Array.Empty<int>();
            }

            return new int?[] { experiment.OriginalContentKey, experiment.Variant1ContentKey, experiment.Variant2ContentKey, experiment.Variant3ContentKey }.Where(o => o.HasValue).Select(o => o.Value);
        }
    }
}
