/*
 * Validates the context for the budget-calendar collection chain. It reads the current bill-to
 * customer from the site context. If none is set, it returns a ContextNotSet Not_Found error and
 * later handlers never run. Otherwise it stores the bill-to on the result so the handlers that
 * follow can scope calendars to that customer.
 */
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Budget.Services.Handlers.GetBudgetCalendarCollectionHandler
{
    [DependencyName(nameof(ValidateContext))]
    public sealed class ValidateContext : HandlerBase<GetBudgetCalendarCollectionParameter, GetBudgetCalendarCollectionResult>
    {
        public override int Order => 500;

        public override GetBudgetCalendarCollectionResult Execute(IUnitOfWork unitOfWork, GetBudgetCalendarCollectionParameter parameter, GetBudgetCalendarCollectionResult result)
        {
            var billTo = SiteContext.Current.BillTo;
            if (billTo == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.ContextNotSet, string.Format(MessageProvider.Current.Not_Found, "BillTo"));
            }

            result.BillTo = billTo;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
