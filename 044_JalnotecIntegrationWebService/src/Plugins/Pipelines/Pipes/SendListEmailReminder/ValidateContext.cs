/*
 * Checks that a list email reminder run has a schedule and that the schedule's user profile has an
 * email address. It sets ExitPipeline when either is missing and logs the user name when the email
 * is missing. It then makes the schedule's website the current one for system settings.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Integration.WebService.Resources;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results;

namespace Jalnotec.Integration.WebService.PlugIns.Pipelines.Pipes.SendListEmailReminder
{
    public sealed class ValidateContext : IPipe<SendListEmailReminderParameter, SendListEmailReminderResult>
    {
        private readonly ISystemSettingProvider systemSettingProvider;

        public ValidateContext(ISystemSettingProvider systemSettingProvider)
        {
            this.systemSettingProvider = systemSettingProvider;
        }

        public int Order
        {
            get
            {
                return 100;
            }
        }

        public SendListEmailReminderResult Execute(IUnitOfWork unitOfWork, SendListEmailReminderParameter parameter, SendListEmailReminderResult result)
        {
            // A null schedule returns at once, before the website id is set, because every later
            // line here reads EmailSchedule.
            if (parameter.EmailSchedule == null)
            {
                result.ExitPipeline = true;

                return result;
            }

            // IsNullOrWhiteSpace treats null, empty and all-space emails alike; this branch does
            // not return, so the website id below is still set.
            if (string.IsNullOrWhiteSpace(parameter.EmailSchedule.UserProfile.Email))
            {
                result.ExitPipeline = true;

                parameter.JobLogger.Info(string.Format(LoggingMessages.SendListEmailReminderInvalidUserProfileEmail, parameter.EmailSchedule.UserProfile.UserName));
            }

            this.systemSettingProvider.SetCurrentWebsiteId(parameter.EmailSchedule.WebsiteId);

            return result;
        }
    }
}
