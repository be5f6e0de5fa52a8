/*
 * Seeds result.OrderHistoryQuery with the full OrderHistory table from the unit of work.
 * FilterOrderHistoryQuery and FilterForOnlineOnlyIfNeeded compose their filters onto this query
 * afterwards, and the latter throws if it is still null, so this step has to come first.
 */
using Jalnotec.Budget.Services.Pipelines.Parameters;
using Jalnotec.Budget.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Budget.Services.Pipelines.Pipes.GetBudgetActualAmountPipes
{
    public sealed class CreateOrderHistoryQuery : IPipe<GetBudgetActualAmountParameter, GetBudgetActualAmountResult>
    {
        public int Order
        {
            get
            {
                return 200;
            }
        }

        public GetBudgetActualAmountResult Execute(IUnitOfWork unitOfWork, GetBudgetActualAmountParameter parameter, GetBudgetActualAmountResult result)
        {
            result.OrderHistoryQuery = unitOfWork.GetRepository<OrderHistory>().GetTable();

            return result;
        }
    }
}
