/*
 * Resolves a postprocessor by name for a given integration job and hands it the job's logger;
 * marked with singleton lifetime.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Integration.WebService.Interfaces
{
    public interface IJobPostprocessorFactory : ISingletonLifetime
    {
        IJobPostprocessor GetJobPostprocessor(
            string postprocessorName,
            IntegrationJob integrationJob,
            IJobLogger jobLogger);
    }
}
