/*
 * Declares one report step that takes an integration job, its definition step and a logger, and
 * returns its results as a DataSet.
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
