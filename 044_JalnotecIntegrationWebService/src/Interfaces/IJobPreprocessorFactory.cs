/*
 * Resolves a preprocessor by name for an integration job, handing it the job's logger.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Integration.WebService.Interfaces
{
    public interface IJobPreprocessorFactory : ISingletonLifetime
    {
        IJobPreprocessor GetJobPreprocessor(string preprocessorName, IntegrationJob integrationJob, IJobLogger jobLogger);
    }
}
