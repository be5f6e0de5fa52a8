/*
 * Creates the postprocessor that a job definition names and readies it for Execute. The name is
 * resolved through the dependency locator to an IJobPostprocessor registered under that
 * DependencyName, then the job's logger and the job itself are set on it. The factory has a
 * singleton lifetime and holds nothing but the locator, so each call returns its own configured
 * postprocessor.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor
{
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.Integration.WebService.Interfaces;

    /// <summary>
    /// The postprocessor named by a job definition's PostProcessor (its DependencyName), as
    /// JobPreprocessorFactory gives the preprocessor.
    /// </summary>
    public class JobPostprocessorFactory : IJobPostprocessorFactory, ISingletonLifetime
    {
        protected readonly IDependencyLocator DependencyLocator;

        public JobPostprocessorFactory(IDependencyLocator dependencyLocator)
        {
            this.DependencyLocator = dependencyLocator;
        }

        public virtual IJobPostprocessor GetJobPostprocessor(string postprocessorName, IntegrationJob integrationJob, IJobLogger jobLogger)
        {
            // The name must match a DependencyName as the locator compares it; for example,
            // "CleanupDataSets" resolves to JobPostprocessorCleanupDataSets.
            var jobPostprocessor = this.DependencyLocator.GetInstance<IJobPostprocessor>(postprocessorName);
            // Both properties are set before the postprocessor is returned, because every shown
            // postprocessor reads them in Execute.
            jobPostprocessor.JobLogger = jobLogger;
            jobPostprocessor.IntegrationJob = integrationJob;
            return jobPostprocessor;
        }
    }
}
