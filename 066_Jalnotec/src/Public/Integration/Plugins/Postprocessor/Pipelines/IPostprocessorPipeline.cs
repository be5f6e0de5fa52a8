/*
 * Declares a postprocessor pipeline contract with three operations: a job status report, a list
 * email reminder and PopulateJalteNoProducts. Each operation takes its own parameter object and
 * returns its own result type.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results;

namespace Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines
{
    public interface IPostprocessorPipeline : ISingletonLifetime, IDependency
    {
        JobStatusReportResult JobStatusReport(JobStatusReportParameter parameter);

        SendListEmailReminderResult SendListEmailReminder(SendListEmailReminderParameter parameter);

        PopulateJalteNoProductsResult PopulateJalteNoProducts(PopulateJalteNoProductsParameter parameter);
    }
}
