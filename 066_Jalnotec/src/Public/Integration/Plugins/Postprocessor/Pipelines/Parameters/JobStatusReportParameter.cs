/*
 * Input for the job-status-report pipes run by PostprocessorPipeline.JobStatusReport: the
 * integration job and the logger its pipes write to.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.WebService.Interfaces;

namespace Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters
{
    public class JobStatusReportParameter : PipeParameterBase
    {
        public IntegrationJob IntegrationJob { get; set; }

        public IJobLogger JobLogger { get; set; }
    }
}
