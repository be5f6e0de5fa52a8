/*
 * Declares a transient job preprocessor extension whose Execute takes nothing and returns an
 * IntegrationJob, with logger and job supplied through settable properties.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Integration.WebService.Interfaces
{
    public interface IJobPreprocessor : ITransientLifetime, IDependency, IExtension
    {
        IJobLogger JobLogger { get; set; }

        IntegrationJob IntegrationJob { get; set; }

        IntegrationJob Execute();
    }
}
