/*
 * Entry points for three postprocessor pipe chains: the job status report, the list email reminder
 * and JalteNo product population. Each method hands its parameter and a newly created result
 * object to the injected pipe assembly factory, which runs the matching pipes and returns that
 * result. The class keeps no state beyond the readonly factory, and it carries the
 * ISingletonLifetime marker.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results;

namespace Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines
{
    using Jalnotec.Core.Interfaces.Dependency;

    public sealed class PostprocessorPipeline : IPostprocessorPipeline, ISingletonLifetime
    {
        private readonly IPipeAssemblyFactory _pipeAssemblyFactory;

        public PostprocessorPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this._pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public JobStatusReportResult JobStatusReport(JobStatusReportParameter parameter)
        {
            // A new result on each call keeps separate runs from sharing output.
            return this._pipeAssemblyFactory.ExecutePipeline(parameter, new JobStatusReportResult());
        }

        public SendListEmailReminderResult SendListEmailReminder(SendListEmailReminderParameter parameter)
        {
            return this._pipeAssemblyFactory.ExecutePipeline(parameter, new SendListEmailReminderResult());
        }

        public PopulateJalteNoProductsResult PopulateJalteNoProducts(PopulateJalteNoProductsParameter parameter)
        {
            return this._pipeAssemblyFactory.ExecutePipeline(parameter, new PopulateJalteNoProductsResult());
        }
    }
}
