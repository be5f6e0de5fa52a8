/*
 * Review-pipeline step that finds the customer budgets for the requested fiscal year and the year
 * before. It narrows the budget table to one scope chosen from the parameter: a user profile, a
 * ship-to address, or the bill-to customer alone. Both budgets are taken from that same scope, and
 * either may be null when no row matches.
 */
using System.Linq;
using Jalnotec.Budget.Services.Pipelines.Parameters;
using Jalnotec.Budget.Services.Pipelines.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities;

namespace Jalnotec.Budget.Services.Pipelines.Pipes.GetCustomerBudgetReviewPipes
{
    public sealed class GetCustomerBudgets : IPipe<GetCustomerBudgetReviewParameter, GetCustomerBudgetReviewResult>, IMultiInstanceDependency
    {
        public int Order => 300;

        public GetCustomerBudgetReviewResult Execute(IUnitOfWork unitOfWork, GetCustomerBudgetReviewParameter parameter, GetCustomerBudgetReviewResult result)
        {
            // A no-tracking query that is only narrowed below. Nothing runs against the database
            // until FirstOrDefault.
            var customerBudgetQuery = unitOfWork.GetRepository<CustomerBudget>().GetTableAsNoTracking();
            
            // A user profile takes precedence over a ship-to. With both set, only the user filter
            // applies and the ship-to is ignored.
            if (parameter.UserProfile != null)
            {
                customerBudgetQuery = customerBudgetQuery.Where(o => o.CustomerId == parameter.BillTo.Id && o.UserProfileId == parameter.UserProfile.Id);
            }
            else if (parameter.ShipTo != null)
            {
                customerBudgetQuery = customerBudgetQuery.Where(o => o.CustomerId == parameter.BillTo.Id && o.ShipToCustomerId == parameter.ShipTo.Id);
            }
            else
            {
                // The bill-to-level budget is the row with neither ship-to nor user profile, which
                // keeps user and ship-to budgets out of it.
                customerBudgetQuery = customerBudgetQuery.Where(o => o.CustomerId == parameter.BillTo.Id && o.ShipToCustomerId == null && o.UserProfileId == null);
            }

            // Runs as its own query. For FiscalYear 2024 this finds the 2024 row, and the next
            // line finds the 2023 row.
            result.CurrentCustomerBudget = customerBudgetQuery.FirstOrDefault(o => o.FiscalYear == parameter.FiscalYear);
            result.PreviousCustomerBudget = customerBudgetQuery.FirstOrDefault(o => o.FiscalYear == parameter.FiscalYear - 1);

            return result;
        }
    }
}
