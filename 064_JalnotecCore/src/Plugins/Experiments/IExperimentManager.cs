/*
 * Declares the experiment workflow: picking content for a participant, finding the current
 * participant, completing experiments when needed, and ending one experiment. The participation
 * and participant lookups have overloads that add isHeader and isFooter flags.
 * GetCurrentParticipant accepts either a participant repository or a whole unit of work.
 */
namespace Jalnotec.Core.Plugins.Experiments
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;

    public interface IExperimentManager : IDependency
    {
        /// <summary>
        /// Takes an int content key and returns an int.
        /// </summary>
        int HandleExperimentParticipation(int contentKey);

        int HandleExperimentParticipation(int contentKey, bool isHeader, bool isFooter);

        void CompleteExperimentsIfNeeded(IUnitOfWork unitOfWork);

        ExperimentParticipant GetCurrentParticipant(IRepository<ExperimentParticipant> participantRepository);

        ExperimentParticipant GetCurrentParticipant(IRepository<ExperimentParticipant> participantRepository, bool isHeader, bool isFooter);

        ExperimentParticipant GetCurrentParticipant(IUnitOfWork unitOfWork);

        ExperimentParticipant GetCurrentParticipant(IUnitOfWork unitOfWork, bool isHeader, bool isFooter);

        void EndExperiment(IUnitOfWork unitOfWork, Experiment experiment);
    }
}
