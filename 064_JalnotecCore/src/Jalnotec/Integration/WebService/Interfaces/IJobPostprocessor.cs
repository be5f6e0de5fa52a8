/*
 * Declares a transient job postprocessor extension whose Execute gets a DataSet and a cancellation
 * token; the logger and job come only from settable properties, since Execute receives neither.
 */
using System.Data;
using System.Threading;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Integration.WebService.Interfaces
{
    public interface IJobPostprocessor : ITransientLifetime, IDependency, IExtension
    {
        IJobLogger JobLogger { get; set; }

        IntegrationJob IntegrationJob { get; set; }

        void Execute(DataSet dataSet, CancellationToken cancellationToken);

        void Cancel();
    }
}
