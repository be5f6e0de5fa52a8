/*
 * Stops the list email reminder pipeline when the result has no next send date or when that date
 * falls after today; only the Date parts are compared, so any time of day today lets the pipeline
 * go on.
 */
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results;

namespace Jalnotec.Integration.WebService.PlugIns.Pipelines.Pipes.SendListEmailReminder
{
    public sealed class CheckNextSendDate : IPipe<SendListEmailReminderParameter, SendListEmailReminderResult>
    {
        public int Order
        {
            get
            {
                return 500;
            }
        }

        public SendListEmailReminderResult Execute(IUnitOfWork unitOfWork, SendListEmailReminderParameter parameter, SendListEmailReminderResult result)
        {
            // Example: a next send date of tomorrow at 00:01 sets ExitPipeline, while one earlier
            // today or in the past does not.
            if (!result.NextSendDate.HasValue || result.NextSendDate.Value.Date > DateTimeProvider.Current.Now.Date)
            {
                result.ExitPipeline = true;
            }

            return result;
        }
    }
}
