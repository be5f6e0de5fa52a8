using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results;

namespace Jalnotec.Integration.WebService.Plugins.Pipelines.Pipes.SendListEmailReminder
{
    using System;

    public sealed class GetNextSendDateMonthlySchedule : IPipe<SendListEmailReminderParameter, SendListEmailReminderResult>, IMultiInstanceDependency
    {
        public int Order => 400;

        public SendListEmailReminderResult Execute(IUnitOfWork unitOfWork, SendListEmailReminderParameter parameter, SendListEmailReminderResult result)
        {
            // Handles only monthly schedules; other periods pass through for later pipes.
            if (parameter.EmailSchedule.RepeatPeriod != WishListEmailSchedule.RepeatPeriodType.Monthly.ToString())
            {
                return result;
            }

            // A non-positive day or interval would never reach a valid date, so the pipeline is
            // stopped.
            if (parameter.EmailSchedule.SendDayOfMonth <= 0 || parameter.EmailSchedule.RepeatInterval <= 0)
            {
                result.ExitPipeline = true;
                return result;
            }

            var nextSendDateTime = AdvanceDateToSendDayOfMonth(parameter.EmailSchedule.StartDate, parameter.EmailSchedule.SendDayOfMonth);

            // While date is on or before the time of the last sent date, increment the date by the appropriate repeat interval
            while (nextSendDateTime <= parameter.EmailSchedule.LastDateSent)
            {
                // AddMonths clamps to the end of shorter months; for example, the 31st plus one
                // month becomes the 30th, so the day is adjusted again below.
                nextSendDateTime = nextSendDateTime.AddMonths(parameter.EmailSchedule.RepeatInterval);
            }

            // Adjust the month if needed to ensure the send day of month has been reached
            nextSendDateTime = AdvanceDateToSendDayOfMonth(nextSendDateTime, parameter.EmailSchedule.SendDayOfMonth);

            result.NextSendDate = !(nextSendDateTime > parameter.EmailSchedule.EndDate)
                ? nextSendDateTime
                : (DateTimeOffset?)null;
            return result;
        }

        /// <summary>
        /// Moves forward to the given day of month; if that day doesn't exist in the month, it
        /// stops on the month's last day instead of crossing into the next.
        /// </summary>
        private static DateTimeOffset AdvanceDateToSendDayOfMonth(DateTimeOffset dateTime, int dayOfMonth)
        {
            // If the date is already past the wanted day, the loop may run into the next month to
            // find it; for example, the 20th with day 5 goes to the 5th of the next month.
            var isSendDayShort = dateTime.Day > dayOfMonth;
            var initialMonth = dateTime.Month;

            while (dateTime.Day != dayOfMonth)
            {
                // For day 31 starting on the 10th of a 30-day month, the loop reaches the 1st of
                // the next month and steps back to the 30th.
                if (!isSendDayShort && dateTime.Month > initialMonth)
                {
                    // We advanced to another month, but supposed to stay on initial month and not to advance yet, so decrement date back
                    dateTime = dateTime.AddDays(-1);
                    break;
                }

                dateTime = dateTime.AddDays(1);
            }

            return dateTime;
        }
    }
}
