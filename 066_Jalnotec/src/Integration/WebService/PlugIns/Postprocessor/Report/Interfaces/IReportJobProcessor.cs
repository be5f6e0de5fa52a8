/*
 * Declares a contract for running one step of an integration job, logging through a job logger,
 * and returning its output as a DataSet.
 */
using System.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.WebService.Interfaces;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.Report.Interfaces
{
    public interface IReportJobProcessor : IDependency
    {
        DataSet Execute(IntegrationJob integrationJob, JobDefinitionStep jobStep, IJobLogger jobLogger);
    }
}
