/*
 * Declares experiment operations: creating an Experiment for a content key with an
 * Experiment.MetricType metric, querying open or running state by key, and changing or deleting an
 * experiment.
 */
namespace Jalnotec.WebFramework.Content.Services.Interfaces
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;

    public interface IExperimentService : IDependency
    {
        Experiment CreateExperiment(int contentKey, string name, string description, Experiment.MetricType metric);

        bool DoesVariantHaveOpenExperiment(int variantKey);

        bool DoesPageHaveOpenExperiment(int contentKey);

        bool IsInRunningExperiment(int contentKey);

        /// <summary>
        /// Takes the Experiment entity, such as the one CreateExperiment returns, rather than its
        /// key, as do the remove and delete members.
        /// </summary>
        void AddContentItemToExperiment(Experiment experiment, int contentKey);

        void RemoveContentItemFromExperiment(Experiment experiment, int contentKey);

        void DeleteExperiment(Experiment experiment);
    }
}
