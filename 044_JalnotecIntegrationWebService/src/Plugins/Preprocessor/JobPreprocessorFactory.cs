/*
 * Resolves a job preprocessor by its registered dependency name and attaches the job and its
 * logger before returning it.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Preprocessor
{
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.Integration.WebService.Interfaces;

    public class JobPreprocessorFactory : IJobPreprocessorFactory, ISingletonLifetime
    {
        protected readonly IDependencyLocator DependencyLocator;
        
        public JobPreprocessorFactory(IDependencyLocator dependencyLocator)
        {
            this.DependencyLocator = dependencyLocator;
        }

        public virtual IJobPreprocessor GetJobPreprocessor(string preprocessorName, IntegrationJob integrationJob, IJobLogger jobLogger)
        {
            // The name has to match a dependency name such as "CSDApiRefresh". Both properties are
            // set on the resolved instance, so callers receive it with the job and logger already
            // assigned.
            var jobPreprocessor = this.DependencyLocator.GetInstance<IJobPreprocessor>(preprocessorName);
            jobPreprocessor.JobLogger = jobLogger;
            jobPreprocessor.IntegrationJob = integrationJob;
            return jobPreprocessor;
        }
    }
}
