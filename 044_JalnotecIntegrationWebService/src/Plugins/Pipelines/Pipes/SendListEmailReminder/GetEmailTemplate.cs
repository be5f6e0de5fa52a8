/*
 * Loads the ListEmailReminder email template for the schedule's website into the result, passing
 * true as the third argument to GetOrCreateByName. A null template becomes an error result built
 * by PipelineHelper with SubCode.DataNotFound.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Integration.WebService.Resources;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results;

namespace Jalnotec.Integration.WebService.PlugIns.Pipelines.Pipes.SendListEmailReminder
{
    public sealed class GetEmailTemplate : IPipe<SendListEmailReminderParameter, SendListEmailReminderResult>
    {
        private readonly IEmailTemplateUtilities emailTemplateUtilities;
        private const string TemplateName = "ListEmailReminder";

        public GetEmailTemplate(IEmailTemplateUtilities emailTemplateUtilities)
        {
            this.emailTemplateUtilities = emailTemplateUtilities;
        }

        public int Order
        {
            get
            {
                return 200;
            }
        }

        public SendListEmailReminderResult Execute(IUnitOfWork unitOfWork, SendListEmailReminderParameter parameter, SendListEmailReminderResult result)
        {
            // Reads parameter.EmailSchedule.WebsiteId, so EmailSchedule must be non-null here; in
            // this set of pipes, ValidateContext (Order 100) is the one that exits on a null
            // schedule.
            result.EmailTemplate = this.emailTemplateUtilities.GetOrCreateByName(TemplateName, parameter.EmailSchedule.WebsiteId, true);

            if (result.EmailTemplate == null)
            {
                // The message is the TemplateNotFound resource text with the template name
                // substituted into its format placeholder.
                return PipelineHelper.CreateErrorPipelineResult(result, SubCode.DataNotFound, string.Format(ExceptionMessages.TemplateNotFound, TemplateName));
            }

            return result;
        }
    }
}
