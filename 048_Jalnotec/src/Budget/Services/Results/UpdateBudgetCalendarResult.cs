/*
 * Service result of a calendar update, carrying the saved calendar, fiscal year, year end and
 * period dates.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Budget.Services.Results
{
    public class UpdateBudgetCalendarResult : ResultBase
    {
        public int FiscalYear { get; set; }

        public DateTimeOffset? FiscalYearEndDate { get; set; }

        /// <summary>
        /// Null unless the handler sets it.
        /// </summary>
        public List<DateTimeOffset?> BudgetPeriods { get; set; }

        public BudgetCalendar BudgetCalendar { get; set; }
    }
}
