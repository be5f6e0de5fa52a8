/*
 * Experiment repository contract whose lookups take an integer content key and each return one
 * Experiment. The lookups are split by experiment state, and by whether the key is matched as the
 * original content key or as any content key. Two more methods return the integer content keys
 * that belong to an experiment, given either a content key or the Experiment itself.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IExperimentRepository : IRepository<Experiment>
    {
        Experiment GetPendingExperimentByOriginalContentKey(int contentKey);

        Experiment GetRunningExperimentByOriginalContentKey(int contentKey);

        Experiment GetActiveExperimentByOriginalContentKey(int contentKey);

        Experiment GetOpenExperimentByOriginalContentKey(int contentKey);

        Experiment GetPendingExperimentByContentKey(int contentKey);

        Experiment GetActiveExperimentByContentKey(int contentKey);

        Experiment GetOpenExperimentByContentKey(int contentKey);

        Experiment GetLastCompletedExperimentByContentKey(int contentKey);

        IEnumerable<int> GetContentKeysForOpenExperiment(int contentKey);

        IEnumerable<int> GetContentKeysForExperiment(Experiment experiment);
    }
}
