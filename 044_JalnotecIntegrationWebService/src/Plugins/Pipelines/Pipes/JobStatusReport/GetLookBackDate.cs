/*
 * Works out how far back the job status report looks. It reads the LookBackHours job parameter and
 * uses 24 hours when that is blank. It stores the current time minus that many hours as
 * LookBackDate, or returns an error result if the value isn't a number.
 */
using System;
using System.Globalization;

using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Integration.WebService.Extensions;
using Jalnotec.Integration.WebService.Resources;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results;

namespace Jalnotec.Integration.WebService.PlugIns.Pipelines.Pipes.JobStatusReport
{
    public sealed class GetLookBackDate : IPipe<JobStatusReportParameter, JobStatusReportResult>
    {
        private const double LookBackHoursDefault = 24;

        public int Order => 200;

        public JobStatusReportResult Execute(IUnitOfWork unitOfWork, JobStatusReportParameter parameter, JobStatusReportResult result)
        {
            var lookBackHours = JobPostprocessorExtensions.GetParameter(null, parameter.IntegrationJob, JobParameters.LookBackHours);

            lookBackHours = lookBackHours.IsBlank() ? LookBackHoursDefault.ToString(CultureInfo.InvariantCulture) : lookBackHours;

            // Parsed with the current culture. For example, a parameter of 12 gives a LookBackDate
            // twelve hours before now, and a negative value gives a date in the future.
            if (!double.TryParse(lookBackHours, out var lookBackHoursValue))
            {
                return PipelineHelper.CreateErrorPipelineResult(result, SubCode.GeneralFailure, ExceptionMessages.LookBackHoursNeedToBeDouble);
            }

            result.LookBackDate = DateTimeProvider.Current.Now.DateTime.AddHours(-lookBackHoursValue);

            return result;
        }
    }
}
