/*
 * Acts as a handler in the budget calendar chain. It loads the bill-to customer's budget
 * calendars, optionally for one fiscal year, and turns each into a result entry with its period
 * start dates. It then passes control to the next handler, and it needs result.BillTo to be set
 * before it runs.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Extensions;

namespace Jalnotec.Budget.Services.Handlers.GetBudgetCalendarCollectionHandler
{
	[DependencyName("GetBudgetCalendarCollection")]
	public sealed class GetBudgetCalendarCollection : HandlerBase<GetBudgetCalendarCollectionParameter, GetBudgetCalendarCollectionResult>
	{
		public override int Order
		{
			get { return 600; }
		}

		public override GetBudgetCalendarCollectionResult Execute(IUnitOfWork unitOfWork, GetBudgetCalendarCollectionParameter parameter, GetBudgetCalendarCollectionResult result)
		{
			// A null FiscalYear matches every year for the customer.
			IEnumerable<BudgetCalendar> budgetCalendars = unitOfWork.GetRepository<BudgetCalendar>().GetTable().Where(o => o.CustomerId == result.BillTo.Id && (!parameter.FiscalYear.HasValue || o.FiscalYear == parameter.FiscalYear.Value));

			foreach (BudgetCalendar budgetCalendar in budgetCalendars)
			{
				result.GetBudgetCalendarResults.Add(CreateGetBudgetCalendarResult(budgetCalendar));
			}

			// When a year was requested but no calendar is stored for it, a new calendar holding
			// only the customer and the year is added, so the caller still gets one entry; this
			// calendar is not added to the repository here.
			if (parameter.FiscalYear.HasValue && !result.GetBudgetCalendarResults.Any())
			{
				result.GetBudgetCalendarResults.Add(CreateGetBudgetCalendarResult(new BudgetCalendar()
				{
					Customer = new Customer { Id = result.BillTo.Id },
					FiscalYear = parameter.FiscalYear.Value
				}));
			}

			return NextHandler.Execute(unitOfWork, parameter, result);
		}

		private GetBudgetCalendarResult CreateGetBudgetCalendarResult(BudgetCalendar budgetCalendar)
		{
			// Null period start dates are dropped, so [Jan 1, null, Apr 1] gives two
			// BudgetPeriods.
			return new GetBudgetCalendarResult() { BudgetCalendar = budgetCalendar, BudgetPeriods = budgetCalendar.GetPeriodStartDates().Where(o => o.HasValue).ToList(), FiscalYear = budgetCalendar.FiscalYear, FiscalYearEndDate = budgetCalendar.FiscalYearEndDate };
		}
	}
}
