/*
 * Review-pipeline step that looks up the budget calendar for the requested bill-to customer and
 * fiscal year and stores it on the shared result.
 */
using System.Linq;
using Jalnotec.Budget.Services.Pipelines.Parameters;
using Jalnotec.Budget.Services.Pipelines.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Budget.Services.Pipelines.Pipes.GetCustomerBudgetReviewPipes
{
    public sealed class GetBudgetCalendar : IPipe<GetCustomerBudgetReviewParameter, GetCustomerBudgetReviewResult>, IMultiInstanceDependency
    {
        /// <summary>
        /// Sits between GetCurrency (100) and GetCustomerBudgets (300).
        /// </summary>
        public int Order => 200;

        public GetCustomerBudgetReviewResult Execute(IUnitOfWork unitOfWork, GetCustomerBudgetReviewParameter parameter, GetCustomerBudgetReviewResult result)
        {
            // A read-only query. It yields null when no calendar exists for that customer and
            // year, so later steps must allow a null BudgetCalendar. parameter.BillTo must be set.
            result.BudgetCalendar = unitOfWork.GetRepository<BudgetCalendar>().GetTableAsNoTracking().FirstOrDefault(o =>
                o.CustomerId == parameter.BillTo.Id
                && o.FiscalYear == parameter.FiscalYear);

            return result;
        }
    }
}
