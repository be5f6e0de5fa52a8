/*
 * Computes the next reminder date for weekly list email schedules and returns other repeat periods
 * untouched. It moves StartDate forward day by day to the configured weekday. It then steps
 * forward in multiples of RepeatInterval weeks until the date is past LastDateSent. The result
 * goes into NextSendDate, or null if it falls after EndDate.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results;

namespace Jalnotec.Integration.WebService.Plugins.Pipelines.Pipes.SendListEmailReminder
{
    using System;

    public sealed class GetNextSendDateWeeklySchedule : IPipe<SendListEmailReminderParameter, SendListEmailReminderResult>, IMultiInstanceDependency
    {
        public int Order => 300;

        public SendListEmailReminderResult Execute(IUnitOfWork unitOfWork, SendListEmailReminderParameter parameter, SendListEmailReminderResult result)
        {
            if (parameter.EmailSchedule.RepeatPeriod != WishListEmailSchedule.RepeatPeriodType.Weekly.ToString())
            {
                return result;
            }

            // With an interval of zero, AddDays would add nothing and the stepping loop below
            // would never end, so the pipeline is stopped instead.
            if (parameter.EmailSchedule.RepeatInterval <= 0)
            {
                result.ExitPipeline = true;
                return result;
            }

            var scheduledDayOfWeek = ConvertToDayOfWeek(parameter.EmailSchedule.SendDayOfWeek);

            var nextSendDateTime = parameter.EmailSchedule.StartDate;
            while (nextSendDateTime.DayOfWeek != scheduledDayOfWeek)
            {
                // Increment to the first appropriate weekday occurring on or after the start date
                nextSendDateTime = nextSendDateTime.AddDays(1);
            }

            // While date is on or before the time of the last sent date, increment the date by the appropriate repeat interval
            while (nextSendDateTime <= parameter.EmailSchedule.LastDateSent)
            {
                // Example: with a 2-week interval and a first Friday equal to LastDateSent, the
                // loop adds 14 days once and stops on the Friday two weeks later. The time of day
                // from StartDate is kept because AddDays preserves it.
                nextSendDateTime = nextSendDateTime.AddDays(7 * parameter.EmailSchedule.RepeatInterval);
            }

            result.NextSendDate = !(nextSendDateTime > parameter.EmailSchedule.EndDate)
                ? nextSendDateTime
                : (DateTimeOffset?)null;
            return result;
        }

        /// <summary>
        /// This Enum.TryParse overload is case-sensitive, so a value such as "friday", or a blank
        /// one, falls back to Monday rather than failing.
        /// </summary>
        private static DayOfWeek ConvertToDayOfWeek(string dayOfWeekString)
        {
            if (!Enum.TryParse(dayOfWeekString, out DayOfWeek scheduledDayOfWeek))
            {
                scheduledDayOfWeek = DayOfWeek.Monday;
            }

            return scheduledDayOfWeek;
        }
    }
}
