/*
 * Looks up the email template named by TemplateName through GetOrCreateByName and stores it on the
 * status report result. A null lookup becomes an error result, so later pipes never run without a
 * template.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Integration.WebService.Resources;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results;

namespace Jalnotec.Integration.WebService.PlugIns.Pipelines.Pipes.JobStatusReport
{
    public sealed class GetEmailTemplate : IPipe<JobStatusReportParameter, JobStatusReportResult>
    {
        private const string TemplateName = "StatusReport";
        private readonly IEmailTemplateUtilities emailTemplateUtilities;

        public GetEmailTemplate(IEmailTemplateUtilities emailTemplateUtilities)
        {
            this.emailTemplateUtilities = emailTemplateUtilities;
        }

        public int Order => 100;

        public JobStatusReportResult Execute(
            IUnitOfWork unitOfWork,
            JobStatusReportParameter parameter,
            JobStatusReportResult result)
        {
            // The template is stored before the null check, so the error result returned below
            // still carries a null EmailTemplate.
            result.EmailTemplate = this.emailTemplateUtilities.GetOrCreateByName(TemplateName);

            if (result.EmailTemplate is null)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, SubCode.EntityNotFound, ExceptionMessages.TemplateNotFound);
            }

            return result;
        }
    }
}
