/*
 * Narrows result.OrderHistoryQuery to the bill-to's customer number and to order dates inside the
 * period, with both bounds inclusive. It then optionally narrows to one ship-to's customer
 * sequence.
 */
using System.Linq;
using Jalnotec.Budget.Services.Pipelines.Parameters;
using Jalnotec.Budget.Services.Pipelines.Results;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Budget.Services.Pipelines.Pipes.GetBudgetActualAmountPipes
{
    public sealed class FilterOrderHistoryQuery : IPipe<GetBudgetActualAmountParameter, GetBudgetActualAmountResult>
    {
        public int Order
        {
            get
            {
                return 300;
            }
        }

        public GetBudgetActualAmountResult Execute(IUnitOfWork unitOfWork, GetBudgetActualAmountParameter parameter, GetBudgetActualAmountResult result)
        {
            result.OrderHistoryQuery = result.OrderHistoryQuery
                .Where(orderHistory => orderHistory.CustomerNumber == parameter.BillTo.CustomerNumber)
                .Where(orderHistory => orderHistory.OrderDate >= parameter.PeriodStartDate && orderHistory.OrderDate <= parameter.PeriodEndDate);

            // The ship-to filter applies unless a user profile is given and online-only budgets
            // are on. In that case FilterForOnlineOnlyIfNeeded filters by the ordering user
            // instead, so that user's orders count across every ship-to. For example, a ShipTo
            // with no user is filtered by sequence.
            if (parameter.ShipTo != null)
            {
                if (parameter.UserProfile == null || !result.BudgetsFromOnlineOnly)
                {
                    result.OrderHistoryQuery = result.OrderHistoryQuery.Where(orderHistory => orderHistory.CustomerSequence == parameter.ShipTo.CustomerSequence);
                }
            }

            return result;
        }
    }
}
