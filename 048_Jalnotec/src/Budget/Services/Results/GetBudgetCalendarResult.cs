/*
 * Service result for one fiscal year's budget calendar: the entity, the year end and the period
 * dates.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Budget.Services.Results
{
    public class GetBudgetCalendarResult : ResultBase
    {
        public BudgetCalendar BudgetCalendar { get; set; }

        public int FiscalYear { get; set; }

        public DateTimeOffset? FiscalYearEndDate { get; set; }

        /// <summary>
        /// Not initialised, so it stays null until a handler sets it.
        /// </summary>
        public List<DateTimeOffset?> BudgetPeriods { get; set; }
    }
}
