/*
 * Creates or updates the current bill-to's budget calendar for one fiscal year. It looks up the
 * calendar by customer and year and inserts a new one when none exists. It then writes the period
 * start dates and the fiscal year end date from the parameter onto the calendar. The result
 * reports the calendar and the non-null period start dates read back from it.
 */
using System.Linq;
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Extensions;

namespace Jalnotec.Budget.Services.Handlers.UpdateBudgetCalendarHandler
{
    [DependencyName(nameof(UpdateBudgetCalendar))]
    public sealed class UpdateBudgetCalendar : HandlerBase<UpdateBudgetCalendarParameter, UpdateBudgetCalendarResult>
    {
        public override int Order => 500;

        public override UpdateBudgetCalendarResult Execute(IUnitOfWork unitOfWork, UpdateBudgetCalendarParameter parameter, UpdateBudgetCalendarResult result)
        {
            var billTo = SiteContext.Current.BillTo;
            if (billTo == null)
            {
                return this.CreateErrorServiceResult(result, Core.Services.SubCode.ContextNotSet, string.Format(MessageProvider.Current.Not_Found, "BillTo"));
            }

            var repository = unitOfWork.GetRepository<BudgetCalendar>();
            // Only one calendar per bill-to and year is used; if several exist, FirstOrDefault
            // picks the first.
            var budgetCalendar = repository.GetTable().FirstOrDefault(o => o.CustomerId == billTo.Id && o.FiscalYear == parameter.FiscalYear);
            if (budgetCalendar == null)
            {
                budgetCalendar = repository.Create();
                budgetCalendar.CustomerId = billTo.Id;
                budgetCalendar.FiscalYear = parameter.FiscalYear;
                // Only the key fields are set before Insert. The periods and the end date below
                // are written the same way for new and existing calendars.
                repository.Insert(budgetCalendar);
            }

            budgetCalendar.SetPeriodStartDates(parameter.BudgetPeriods);
            budgetCalendar.FiscalYearEndDate = parameter.FiscalYearEndDate;

            result.BudgetCalendar = budgetCalendar;
            // Unset period slots are dropped. For example, a calendar with three of its period
            // start dates set reports three dates.
            result.BudgetPeriods = budgetCalendar.GetPeriodStartDates().Where(o => o.HasValue).ToList();
            result.FiscalYear = budgetCalendar.FiscalYear;
            result.FiscalYearEndDate = budgetCalendar.FiscalYearEndDate;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
