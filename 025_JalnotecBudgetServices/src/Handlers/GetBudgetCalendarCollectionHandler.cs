/*
 * Lists every budget calendar stored for the bill-to customer in the site context, one entry per
 * fiscal year, and passes the result on. Each calendar becomes its fiscal year, its year end date
 * and the period start dates the helper reads from it, with empty periods dropped. Having no
 * calendars gives an empty list, not an error; a missing bill-to gives NotFound.
 */
using System.Linq;
using Jalnotec.Budget.Services.Handlers.Helpers;
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Budget.Services.Handlers
{
    [DependencyName("GetBudgetCalendarCollectionHandler")]
    public class GetBudgetCalendarCollectionHandler : HandlerBase<GetBudgetCalendarCollectionParameter, GetBudgetCalendarCollectionResult>
    {
        protected readonly IBudgetHelper BudgetHelper;

        public GetBudgetCalendarCollectionHandler(IBudgetHelper budgetHelper)
        {
            BudgetHelper = budgetHelper;
        }

        public override int Order => 500;

        public override GetBudgetCalendarCollectionResult Execute(IUnitOfWork unitOfWork, GetBudgetCalendarCollectionParameter parameter, GetBudgetCalendarCollectionResult result)
        {
            var customer = SiteContext.Current.BillTo;

            if (customer == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Customer"));
            }

            // The filter is on customer id only, so calendars for every fiscal year are returned,
            // in the order the table yields them.
            var allBudgetCalendars = unitOfWork.GetRepository<BudgetCalendar>().GetTable().Where(b => b.CustomerId == customer.Id);

            result.BudgetCalendarCollection = allBudgetCalendars.Map<BudgetCalendar,GetBudgetResult>(calendar => new GetBudgetResult
            {
                BudgetPeriods = BudgetHelper.NormalizeStartDatePeriods(calendar).Where(x=>x.HasValue).ToList(),
                FiscalYearEndDate = calendar.FiscalYearEndDate,
                FiscalYear = calendar.FiscalYear
            }).ToList();

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
