/*
 * Reads and writes the thirteen PeriodNStartDate properties of a BudgetCalendar as a list. Each
 * property name is built from the period number and reached through reflection.
 * GetPeriodStartDates produces a sorted list that SetPeriodStartDates can write back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Jalnotec.Data.Entities.Extensions
{
    public static class BudgetCalendarExtensions
    {
        /// <summary>
        /// The result always has 13 entries: the set dates in ascending order, then the nulls. For
        /// example, with only Period2 and Period3 set and Period2 later, the result is Period3's
        /// date, then Period2's date, then eleven nulls.
        /// </summary>
        public static IList<DateTimeOffset?> GetPeriodStartDates(this BudgetCalendar budgetCalendar)
        {
            List<DateTimeOffset?> dates = new List<DateTimeOffset?>()
            {
                budgetCalendar.Period1StartDate, budgetCalendar.Period2StartDate, budgetCalendar.Period3StartDate,
                budgetCalendar.Period4StartDate, budgetCalendar.Period5StartDate, budgetCalendar.Period6StartDate,
                budgetCalendar.Period7StartDate, budgetCalendar.Period8StartDate, budgetCalendar.Period9StartDate,
                budgetCalendar.Period10StartDate, budgetCalendar.Period11StartDate, budgetCalendar.Period12StartDate,
                budgetCalendar.Period13StartDate
            };

            var sortedList = dates.Where(o => o.HasValue).OrderBy(o => o).ToList();
            sortedList.AddRange(dates.Where(o => !o.HasValue));

            return sortedList;
        }

        public static void SetPeriodStartDates(this BudgetCalendar budgetCalendar, List<DateTimeOffset?> startDatePeriods)
        {
            for (var period = 1; period <= 13; period++)
            {
                var propertyInfo = typeof(BudgetCalendar).GetProperty($"Period{period}StartDate");
                // Periods past the list's length become null, and entries past the 13th are
                // ignored. For example, a 10-item list clears periods 11 to 13.
                propertyInfo.SetValue(budgetCalendar, period > startDatePeriods.Count ? null : startDatePeriods[period - 1]);
            }
        }

        /// <summary>
        /// The period number names the property that is read, so it must match an existing
        /// PeriodNStartDate property.
        /// </summary>
        public static DateTime GetPeriodStartDate(this BudgetCalendar currentBudgetCalendar, int period)
        {
            var dateTimeValue = typeof(BudgetCalendar).GetProperty($"Period{period}StartDate").GetValue(currentBudgetCalendar);
            var startDate = DateTime.MinValue;

            if (dateTimeValue != null)
            {
                // The value is converted to a string and parsed back. A null or unparsable value
                // yields DateTime.MinValue. A parsed value keeps its clock time but drops its
                // offset.
                if (DateTimeOffset.TryParse(dateTimeValue.ToString(), out var parsedOffset))
                {
                    startDate = parsedOffset.DateTime;
                }
            }

            return startDate;
        }
    }
}
