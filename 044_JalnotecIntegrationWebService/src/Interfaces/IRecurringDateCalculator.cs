/*
 * Contract for computing the next date of a recurring schedule from its start, period and
 * interval, optionally bounded by an end date; the result may be null.
 */
using Jalnotec.Core.Interfaces.Dependency;
using System;

namespace Jalnotec.Integration.WebService.Interfaces
{
    public interface IRecurringDateCalculator : ISingletonLifetime
    {
        DateTimeOffset? GetNextRecurringDateInSchedule(DateTimeOffset scheduleStartDate, string repeatPeriod, int repeatInterval, string recurringDateDayOfWeek = "Monday", int recurringDateDayOfMonth = 1, DateTimeOffset? scheduleEndDate = null, DateTimeOffset? previousRecurringDate = null);
    }
}
