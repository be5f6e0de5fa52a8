/*
 * Input for saving a budget calendar. The fiscal year is required, and BudgetPeriods starts as an
 * empty list so callers can add period start dates, including null entries.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.Budget.Services.Parameters
{
    public class UpdateBudgetCalendarParameter : ParameterBase
    {
        public UpdateBudgetCalendarParameter(int fiscalYear)
        {
            this.BudgetPeriods = new List<DateTimeOffset?>();
            this.FiscalYear = fiscalYear;
        }

        public List<DateTimeOffset?> BudgetPeriods { get; set; }

        public DateTimeOffset? FiscalYearEndDate { get; set; }

        public int FiscalYear { get; set; }
    }
}
