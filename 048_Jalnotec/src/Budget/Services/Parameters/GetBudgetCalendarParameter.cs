/*
 * Input for fetching one budget calendar. The constructor requires the fiscal year, and it is the
 * only value GetBudgetCalendar forwards.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Budget.Services.Parameters
{
    public class GetBudgetCalendarParameter : ParameterBase
    {
        public GetBudgetCalendarParameter(int fiscalYear)
        {
            this.FiscalYear = fiscalYear;
        }

        public int FiscalYear { get; set; }

        public BudgetCalendar BudgetCalendar { get; set; }
    }
}
