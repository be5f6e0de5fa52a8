/*
 * Resolves a single budget calendar for one fiscal year by calling the calendar-collection service
 * with that year. A service error is passed back with its sub code and message unchanged. Zero or
 * several matches count as not found. The one match replaces the incoming result, so anything set
 * on the result before this handler is not carried forward to the next handler.
 */
using System.Linq;
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Budget.Services.Handlers.GetBudgetCalendarHandler
{
    [DependencyName(nameof(GetBudgetCalendar))]
    public sealed class GetBudgetCalendar : HandlerBase<GetBudgetCalendarParameter, GetBudgetCalendarResult>
    {
        private readonly IBudgetService budgetService;

        public GetBudgetCalendar(IBudgetService budgetService)
        {
            this.budgetService = budgetService;
        }

        public override int Order => 500;

        public override GetBudgetCalendarResult Execute(IUnitOfWork unitOfWork, GetBudgetCalendarParameter parameter, GetBudgetCalendarResult result)
        {
            var getBudgetCalendarCollectionResult = this.budgetService.GetBudgetCalendarCollection(new GetBudgetCalendarCollectionParameter { FiscalYear = parameter.FiscalYear });
            if (getBudgetCalendarCollectionResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getBudgetCalendarCollectionResult.SubCode, getBudgetCalendarCollectionResult.Message);
            }

            // Both an empty list and more than one calendar for the year fail the same way. For
            // example, two calendars returned for the year give the Not_Found message with
            // ContextNotSet.
            if (getBudgetCalendarCollectionResult.GetBudgetCalendarResults.Count != 1)
            {
                return this.CreateErrorServiceResult(result, Core.Services.SubCode.ContextNotSet, string.Format(MessageProvider.Current.Not_Found, "BudgetCalendar"));
            }

            // This rebinds the local result to the collection's item. The object passed in is not
            // modified.
            result = getBudgetCalendarCollectionResult.GetBudgetCalendarResults.First();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
